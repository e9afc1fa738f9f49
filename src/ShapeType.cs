/*
 * Byte-backed shape kinds. None is 0 and Cylinder is 44. The values follow declaration order, so
 * inserting or reordering members renumbers every member after that point, and any code that
 * relies on those numbers would change.
 */
namespace ixtalio
{
	public enum ShapeType : byte
	{
		None,
		Rectangle,
		RoundRectangle,
		Ellipse,
		Diamond,
		RBRightAngledTriangle,
		LBRightAngledTriangle,
		RTRightAngledTriangle,
		LTRightAngledTriangle,
		TIsoscelesTriangle,
		BIsoscelesTriangle,
		LIsoscelesTriangle,
		RIsoscelesTriangle,
		LTPie,
		RTPie,
		LBPie,
		RBPie,
		RBBentShape,
		LBBentShape,
		RTBentShape,
		LTBentShape,
		Parallelogram,
		Trapezoid,
		Hexagon,
		CrossShape,
		LeftFlow,
		RightFlow,
		TopFlow,
		BottomFlow,
		LeftArrow,
		RightArrow,
		TopArrow,
		BottomArrow,
		Star,
		Doughnut,
		LeftRightArrow,
		TopBottomArrow,
		HorzBeam,
		VertBeam,
		Quadrant,
		HalfQuadrant,
		Hexahedron,
		TriangularPyramid,
		Cone,
		Cylinder
	}
}
