// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): the enumerations the program sets.
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum ButtonStyle { Standalone, BreadCrumb, NavigatorMini }

    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15, Inherit = 16 }

    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }

    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }

    public enum PaletteButtonSpecStyle { Generic, Close, Context, ArrowLeft, ArrowRight, ArrowUp, ArrowDown }

    public enum PaletteButtonStyle { Inherit, Standalone, Form }

    public enum ColorScheme { None, OfficeStandard }

    public enum InheritBool { Inherit, True, False }

    public enum LabelStyle { NormalPanel, TitleControl }

    public enum HeaderStyle { Primary, Secondary }

    public enum VisualOrientation { Top, Bottom, Left, Right }

    public enum PaletteGraphicsHint { Inherit, None, AntiAlias }

    /// <summary>
    /// Only two of Krypton's palette modes are defined here, so the numeric values need not match
    /// the library's.
    /// </summary>
    public enum PaletteModeManager { Office2007Blue, Office2010Black }

    public enum PaletteBorderStyle { HeaderForm }

    public enum PaletteBackStyle { GridBackgroundList }

    public enum ButtonEnabled { True, False, Container }
}
