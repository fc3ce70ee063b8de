namespace LorraTix
{
    public partial class CGraphElementProperties
    {
        /// <summary>puts an element label's properties into slot i (the slots before it are filled with null as needed)</summary>
        public void AddElementLabel(CGraphElementProperties child, int i) { AddChild(child, i); }
    }
}
