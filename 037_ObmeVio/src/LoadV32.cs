/*
 * Same as the other load layout with SCALE added before NumOfAttribs, which equals 13.
 */
namespace ObmeVio
{
  public enum LoadV32 {I, ID, STATUS, AREA, ZONE, PL, QL, 
                       IP, IQ, YP, YQ, OWNER, SCALE, NumOfAttribs
  }
}
