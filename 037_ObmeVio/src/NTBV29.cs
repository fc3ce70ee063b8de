/*
 * Names the attribute positions of a branch record, numbered 0 upward; NumOfAttribs equals 23.
 */
namespace ObmeVio
{
  public enum NTBV29 {I, J, CKT, R, X, B, RATEA, RATEB, RATEC,
                      GI, BI, GJ, BJ, ST, LEN,
                      O1, F1, O2, F2, O3, F3, O4, F4,
                      NumOfAttribs };
}
