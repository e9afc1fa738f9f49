/*
 * Wraps an FLVPlayer so a video can sit on an InkPanel slide as one drawing object. The
 * constructor parents the player to the slide, brings it to the front, loads the path and hooks
 * its five callbacks. Each callback is raised again as the matching DrawMedia or DrawMouseDown
 * event, with this object as sender. Commands such as FLVPlay go the other way, straight to the
 * player. The rectangle is kept in m_rtBounds and copied to the player on each Bounds or
 * InitBounds assignment, so the player gets no bounds until one of them is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixtalio
{
    /// <summary>
    /// FLVを描くクラス。
    /// </summary>
    public class DrawFLV : DrawParent
    {
        /// <summary>
        /// Each of these events is raised only from the matching player callback below, and only
        /// when it has a subscriber; with none, the callback is dropped.
        /// </summary>
        public override event eventDrawMediaPlay        DrawMediaPlay;   //!< FLV 再生イベント
        public override event eventDrawMediaPause       DrawMediaPause;  //!< FLV 一時停止イベント
        public override event eventDrawMediaStop        DrawMediaStop;   //!< FLV 再生終了イベント
        public override event eventDrawMediaPosition    DrawMediaPosition;   //!< FLV 再生位置イベント
        public override event eventDrawMouseDown        DrawMouseDown;       //!< ユーザーがFLVを操作したイベント

        private FLVPlayer       m_fpFLVPlayer;      //!< FLVプレイヤー

        /// <summary>
        /// コンストラクタ。生成されたFLVはスライド上の一番上に置かれる。
        /// </summary>
        /// <param name="p_ipInkPanel">FLVを描くスライド</param>
        /// <param name="p_u32DrawNo">スライド上のFLVの番号</param>
        /// <param name="p_strFLVPath">FLVのパス</param>
        public DrawFLV(InkPanel p_ipInkPanel, uint p_u32DrawNo, string p_strFLVPath) : base()
        {
            m_enumDrawType      = DrawType.DrawFLV;     //! FLVタイプ

            m_ipInkPanel        = p_ipInkPanel;         //! 描くスライド
            m_u32DrawNo         = p_u32DrawNo;          //! 描くスライド上の番号

            // FLV系
            m_fpFLVPlayer = new FLVPlayer();
            // The player is attached to the slide before BringToFront, so the z-order change
            // applies among the slide's own children.
            m_fpFLVPlayer.Parent = m_ipInkPanel;
            m_fpFLVPlayer.BringToFront();   //FLVをスライドの一番上に置く

            // FLVを開く
            m_fpFLVPlayer.MovieURL = p_strFLVPath;

            // The handlers are attached only after MovieURL is set, so any callback the player
            // raises during that assignment is not forwarded.
            m_fpFLVPlayer.FLVPlay           += new eventFLVPlay(onFLVPlay);
            m_fpFLVPlayer.FLVPause          += new eventFLVPause(onFLVPause);
            m_fpFLVPlayer.FLVStop           += new eventFLVStop(onFLVStop);
            m_fpFLVPlayer.FLVPosition       += new eventFLVPosition(onFLVPosition);
            m_fpFLVPlayer.FLVMouseDown      += new eventFLVMouseDown(onFLVMouseDown);
        }

        /// <summary>
        /// 描画を行う。
        /// </summary>
        /// <param name="p_gGraphics">描くパネルのGraphics</param>
        public override void Draw(Graphics p_gGraphics)
        {
            // FLVのRefresh.
            if (this.m_fpFLVPlayer != null)
            {
                // The passed Graphics is not used; redrawing is left to the player's Refresh.
                this.m_fpFLVPlayer.Refresh();
            }
        }

        /// <summary>
        /// 指定された座標が描画オブジェクトの中にあるか当たり判定を行う。
        /// </summary>
        /// <param name="p_ptPoint">ポインター座標(Panelの原点から)</param>
        /// <returns>true:中にある,false:中にない。</returns>
        public override bool HitTest(PointF p_ptPoint)
        {
            // 矩形内に飛び込んでるかどうか。
            return this.m_rtBounds.Contains(p_ptPoint);
        }

        /// <summary>
        /// オブジェクトを開放する。
        /// </summary>
        public override void Dispose()
        {
            //FLVプレイヤー
            this.m_fpFLVPlayer.Dispose();
            // Clearing the field makes Draw and the Bounds setter do nothing afterwards, since
            // both check for null.
            this.m_fpFLVPlayer = null;

            base.Dispose();
        }

        /// <summary>
        /// 描画オブジェクトの矩形を初期化する。
        /// </summary>
        /// <param name="p_fX">Panelの原点から初期位置</param>
        /// <param name="p_fY">Panelの原点から初期位置</param>
        public override void InitBounds(float p_fX, float p_fY)
        {
            // Every FLV starts as a 200 by 200 box at the given point; for example, (10, 20) gives
            // the rectangle from (10, 20) to (210, 220), which the Bounds setter also passes to
            // the player.
            this.Bounds = new RectangleF(p_fX, p_fY, 200, 200);
        }

        /// <summary>
        /// 描画オブジェクトの矩形。
        /// </summary>
        public override RectangleF Bounds
        {
            get
            {
                return this.m_rtBounds;
            }
            set
            {
                // The rectangle is stored as given for HitTest and the getter, while the player
                // receives the result of ViewUtil.NormalizeRectangle, so the two may differ.
                this.m_rtBounds = value;
                if (this.m_fpFLVPlayer != null)
                {
                    this.m_fpFLVPlayer.Bounds = ViewUtil.NormalizeRectangle(this.m_rtBounds);
                }
            }
        }

        /// <summary>
        /// FLV再生
        /// </summary>
        public void FLVPlay()
        {
            // These command methods return nothing; listeners learn of playback changes only
            // through the player callbacks forwarded below.
            this.m_fpFLVPlayer.PlayMovie();
        }
        /// <summary>
        ///  FLV一時停止
        /// </summary>
        public void FLVPause()
        {
            this.m_fpFLVPlayer.PauseMovie();
        }
        /// <summary>
        /// FLV再生終了
        /// </summary>
        public void FLVStop()
        {
            this.m_fpFLVPlayer.StopMovie();
        }
        /// <summary>
        /// FLV再生位置
        /// </summary>
        /// <param name="p_nPosition">代名0～</param>
        public void FLVSetPosition(int p_nPosition)
        {
            // The position is handed to the player unchanged, with no range check here.
            this.m_fpFLVPlayer.SetPosition(p_nPosition);
        }

        /// <summary>
        /// FLV再生
        /// </summary>
        /// <param name="p_nPosition">代名0～</param>
        private void onFLVPlay(int p_nPosition)
        {
            if (this.DrawMediaPlay != null)
            {
                // The position reported by the player is passed through unchanged, with this
                // object as sender, so listeners can tell which FLV on the slide it came from.
                this.DrawMediaPlay(this, p_nPosition);
            }
        }
        /// <summary>
        ///  FLV一時停止
        /// </summary>
        private void onFLVPause()
        {
            if (this.DrawMediaPause != null)
            {
                this.DrawMediaPause(this);
            }
        }
        /// <summary>
        /// FLV再生終了
        /// </summary>
        private void onFLVStop()
        {
            if (this.DrawMediaStop != null)
            {
                this.DrawMediaStop(this);
            }
        }
        /// <summary>
        /// FLV再生位置
        /// </summary>
        /// <param name="p_nPosition">代名0～</param>
        private void onFLVPosition(int p_nPosition)
        {
            if (this.DrawMediaPosition != null)
            {
                this.DrawMediaPosition(this, p_nPosition);
            }
        }
        /// <summary>
        /// ユーザーがFLVを操作したイベント
        /// </summary>
        /// <param name="p_enumMouseButtons">どのボタン押下か</param>
        /// <param name="p_fX">スライド上でのX座標位置</param>
        /// <param name="p_fY">スライド上でのY座標位置</param>
        private void onFLVMouseDown(MouseButtons p_enumMouseButtons, float p_fX, float p_fY)
        {
            if (this.DrawMouseDown != null)
            {
                // The button and slide coordinates from the player are forwarded as they are, with
                // this object added as sender.
                this.DrawMouseDown(this, p_enumMouseButtons, p_fX, p_fY);
            }
        }
    }
}
