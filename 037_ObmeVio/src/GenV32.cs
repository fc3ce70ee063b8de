/*
 * Names the attribute positions of a generator record, numbered 0 upward; the final NumOfAttribs
 * equals 28, the count of members before it.
 */
namespace ObmeVio
{
  public enum GenV32 {I, ID, PG, QG, QT, QB, VS, IREG, MBASE, ZR, ZX, RT, XT,
                      GTAP, STAT, RMPCT, PT, PB, O1, F1, O2, F2, O3, F3, O4, F4,
                      WMOD, WPF, NumOfAttribs };
}
