/*
 * Holds an element identifier and type with a from junction and a to junction. The constructor
 * creates both junctions and sets both strings to empty, so no field starts null.
 */
namespace SolbeRo
{
	internal class ElementToJunctions
	{
		// final product
		private string elementGuid;
		private string elementType;
		private BelneVo.Junction FromJunction;
		private BelneVo.Junction ToJunction;

		public ElementToJunctions()
		{
			this.FromJunction = new BelneVo.Junction();
			this.ToJunction = new BelneVo.Junction();

			// rest to empty
			this.elementGuid = string.Empty;
			this.elementType = string.Empty;
		}
	}
}
