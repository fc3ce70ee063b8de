namespace Universal_DataX_Mapping
{
    public partial class Container : UMForm
    {
    }
}
