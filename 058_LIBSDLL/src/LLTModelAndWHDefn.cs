/*
 * Static EstConstruct and EstDestruct helpers for eleven native record structs, each given a fixed
 * byte size by StructLayout. Every EstConstruct runs CopyConstruct on the target from a source
 * record, and every EstDestruct runs Destruct on the record in place.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 128)]
public partial struct CWHCableType
{
   /// <summary>
   /// Copies pSource into the 128-byte cable record at pCable through CopyConstruct; pCable must
   /// not be null.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHCableType* pCable, CWHCableType* pSource)
   {
      pCable->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHCableType* pCable)
   {
      pCable->Destruct();
   }

}; // CWHCableType

[StructLayout(LayoutKind.Sequential, Size = 88)]
public partial struct CWHLinePhaseType
{
   /// <summary>
   /// The phase and ground line records share an 88-byte layout but stay separate types with their
   /// own CopyConstruct.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHLinePhaseType* pLinePhase, CWHLinePhaseType* pSource)
   {
      pLinePhase->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHLinePhaseType* pLinePhase)
   {
      pLinePhase->Destruct();
   }

}; // CWHLinePhaseType

[StructLayout(LayoutKind.Sequential, Size = 88)]
public partial struct CWHLineGrdType
{
   /// <summary>
   /// pLineGrd is dereferenced before any work is done, so a null target fails at once.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHLineGrdType* pLineGrd, CWHLineGrdType* pSource)
   {
      pLineGrd->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHLineGrdType* pLineGrd)
   {
      pLineGrd->Destruct();
   }

}; // CWHLineGrdType

[StructLayout(LayoutKind.Sequential, Size = 84)]
public partial struct CWHFuseType
{
   /// <summary>
   /// Fuse records are 84 bytes, the smallest layout among these structs.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHFuseType* pFuse, CWHFuseType* pSource)
   {
      pFuse->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHFuseType* pFuse)
   {
      pFuse->Destruct();
   }

}; // CWHFuseType

[StructLayout(LayoutKind.Sequential, Size = 96)]
public partial struct CWHLvcbType
{
   /// <summary>
   /// Same pattern for the 96-byte record: pLVcb receives its contents from pSource.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHLvcbType* pLVcb, CWHLvcbType* pSource)
   {
      pLVcb->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHLvcbType* pLVcb)
   {
      pLVcb->Destruct();
   }

}; // CWHLvcbType

[StructLayout(LayoutKind.Sequential, Size = 228)]
public partial struct CWHXfmrType
{
   /// <summary>
   /// CWHXfmrType is 228 bytes, so pointer arithmetic over arrays of it advances 228 bytes per
   /// element.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHXfmrType* pXfmr, CWHXfmrType* pSource)
   {
      pXfmr->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHXfmrType* pXfmr)
   {
      pXfmr->Destruct();
   }

}; // CWHXfmrType

[StructLayout(LayoutKind.Sequential, Size = 184)]
public partial struct CWHLineCfgType
{
   /// <summary>
   /// Copies a 184-byte CWHLineCfgType into the record at pLine.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHLineCfgType* pLine, CWHLineCfgType* pSource)
   {
      pLine->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHLineCfgType* pLine)
   {
      pLine->Destruct();
   }

}; // CWHLineCfgType

[StructLayout(LayoutKind.Sequential, Size = 232)]
public partial struct CWHLineZType
{
   /// <summary>
   /// CWHLineZType is the largest struct here, at 232 bytes.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHLineZType* pLine, CWHLineZType* pSource)
   {
      pLine->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHLineZType* pLine)
   {
      pLine->Destruct();
   }

}; // CWHLineZType

[StructLayout(LayoutKind.Sequential, Size = 108)]
public partial struct CWHSwitchType
{
   /// <summary>
   /// Switch record of 108 bytes, copied through CopyConstruct.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHSwitchType* pSwitch, CWHSwitchType* pSource)
   {
      pSwitch->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHSwitchType* pSwitch)
   {
      pSwitch->Destruct();
   }

}; // CWHSwitchType

[StructLayout(LayoutKind.Sequential, Size = 88)]
public partial struct CWHHvcbType
{
   /// <summary>
   /// This 88-byte record shares its size with the phase and ground line types.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHHvcbType* pHvcb, CWHHvcbType* pSource)
   {
      pHvcb->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHHvcbType* pHvcb)
   {
      pHvcb->Destruct();
   }

}; // CWHHvcbType

[StructLayout(LayoutKind.Sequential, Size = 104)]
public partial struct CWHTrainType
{
   /// <summary>
   /// Train record of 104 bytes; EstDestruct below releases it through Destruct.
   /// </summary>
   public static unsafe void EstConstruct(
      CWHTrainType* pTrain, CWHTrainType* pSource)
   {
      pTrain->CopyConstruct(pSource);
   }

   public static unsafe void EstDestruct(CWHTrainType* pTrain)
   {
      pTrain->Destruct();
   }

}; // CWHTrainType
