/*
 * Names the attribute positions of a load record, numbered 0 upward; NumOfAttribs equals 12.
 */
namespace ObmeVio
{
  public enum LoadV29 {I, ID, STATUS, AREA, ZONE, PL, QL, 
                       IP, IQ, YP, YQ, OWNER, NumOfAttribs
  }
}
