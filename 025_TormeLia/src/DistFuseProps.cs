/*
 * Members 0 to 15 match DistBreakerProps in name and value, except that InterKA holds 3 where the
 * breaker has InterrAmp. InService, Model, Manufacturer and Interrupting_Num then take 16 to 19,
 * so NumOfProps is 20.
 */
namespace TormeLia
{
    public enum DistFuseProps
    {
        // EDA Properties

        Status = 0,
        Size = 1,
        ContAmp = 2,
        InterKA = 3,
        TestPF = 4,
        Breaking = 5,
        Standard = 6,
        Making = 7,
        Source = 8,
        Pole = 9,
        MaxKV = 10,
        Type = 11,
        TD_Phase = 12,
        StatusA = 13,
        StatusB = 14,
        StatusC = 15,

        // RDF Properties

        InService = 16,

        // ESA Properties

        Model = 17,
        Manufacturer = 18,
        Interrupting_Num = 19,
        NumOfProps = 20
    }
}
