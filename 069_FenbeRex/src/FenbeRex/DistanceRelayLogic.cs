using System;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
	//Defined Types and structures.

	public class DistanceRelayLogic : RelayLogicBase
	{
		// Private class wide variables.
		
		private double mhoGZ1Delay;
		/// <summary>
		/// Pickup delays in seconds, one for each timer. They are read only when Initialize builds
		/// the timers.
		/// </summary>
		private double mhoPZ1Delay;
		private double mhoGZ2Delay;
		private double mhoPZ2Delay;
		private double mhoGZ3Delay;
		private double mhoPZ3Delay;
		private double quadGZ1Delay;
		private double quadPZ1Delay;
		/// <summary>
		/// Comparator states and setting indications supplied as inputs. Only PickupMhoGZ1,
		/// PickupMhoPZ1, PickupMhoGZ2 and AcGImin are read by the logic methods in this class.
		/// </summary>
		private bool pickupMhoGZ1;
		private bool pickupMhoPZ1;
		private bool pickupMhoGZ2;
		private bool pickupMhoPZ2;
		private bool pickupMhoGZ3;
		private bool pickupMhoPZ3;
		private bool pickupDirG;
		private bool pickupDirP;
		private bool acGImin;
		private bool acPImin;
		private bool acLeNegChk;
		private bool acLeZeroChk;
		private bool imQuadGZ1;
		private bool imQuadPZ1;
		private bool imLePosSlope;
		private bool imLeNegSlope;
		private bool imLeRightBl;
		private bool imLeLeftBl;
		private bool mhoGZ1ReachK0Mag;
		private bool mhoGZ1RcaK0Angle;
		private bool negMhoPZ1Reach;
		private bool mhoGZ2ReachK0Mag;
		private bool mhoGZ2RcaK0Angle;
		private bool negMhoPZ2Reach;
		private bool ibase005;
		private bool ibase005Sqrt3;
		private bool mhoGZ3ReachK0Mag;
		private bool mhoGZ3RcaK0Angle;
		private bool negMhoPZ3Reach;
		private bool mhoGZ3RevReachK0Mag;
		private bool negMhoPZ3RevReach;
		private bool quadGZ1Top;
		private bool quadGZ1Bottom;
		private bool quadGZ1Right;
		private bool quadGZ1Left;
		private bool negQuadGZ1R1;
		private bool quadPZ1Top;
		private bool quadPZ1Bottom;
		private bool quadPZ1Right;
		private bool quadPZ1Left;
		private bool negQuadPZ1R1;
		private bool leLine1;
		private bool leLine2;
		private bool negLeRrev;
		/// <summary>
		/// Created in Initialize from the delay fields above and reset in Reset.
		/// </summary>
		private TimerInfo mhoGZ1Timer;
		private TimerInfo mhoPZ1Timer;
		private TimerInfo mhoGZ2Timer;
		private TimerInfo mhoPZ2Timer;
		private TimerInfo mhoGZ3Timer;
		private TimerInfo mhoPZ3Timer;
		private TimerInfo quadGZ1Timer;
		private TimerInfo quadPZ1Timer;
		/// <summary>
		/// The latches are created with the object, so Latch1Info and Latch2Info are non-null even
		/// before Initialize. The timers, by contrast, stay null until Initialize runs.
		/// </summary>
		private LatchInfo latch1=new LatchInfo();
		private LatchInfo latch2=new LatchInfo();
		private bool latch1Output;
		private bool latch2Output;

		//RelayLogic Constructor.

		public DistanceRelayLogic() : base(Interface()){}

		//Data Interface.

		private static string Interface()
		{
			// Defined Inputs.

			ArrayList Inputs=new ArrayList();
			// These names match the eight delay properties and the eight TimerInfo objects, in the
			// same order.
			Inputs.AddRange(new string[]{"{Mho_G_Z1_Delay}",         //Timer Pickup Delay.
										 "{Mho_P_Z1_Delay}",         //Timer Pickup Delay.
										 "{Mho_G_Z2_Delay}",         //Timer Pickup Delay.
										 "{Mho_P_Z2_Delay}",         //Timer Pickup Delay.
										 "{Mho_G_Z3_Delay}",         //Timer Pickup Delay.
										 "{Mho_P_Z3_Delay}",         //Timer Pickup Delay.
										 "{Quad_G_Z1_Delay}",        //Timer Pickup Delay.
										 "{Quad_P_Z1_Delay}"});      //Timer Pickup Delay.


			// Defined Control Variables.

			ArrayList Controls=new ArrayList();
			// Control names in braces are referenced by the logic equations below. Renaming one
			// here means renaming it in every equation that uses it.
			Controls.AddRange(new string[]{"{PC_Mho_G_Z1}",          //Phase Comparator Z1 Ground.
										   "{PC_Mho_P_Z1}",          //Phase Comparator Z1 Phase.
										   "{PC_Mho_G_Z2}",          //Phase Comparator Z2 Ground.
										   "{PC_Mho_P_Z2}",          //Phase Comparator Z2 Phase.
										   "{PC_Mho_G_Z3}",          //Phase Comparator Z3 Ground.
										   "{PC_Mho_P_Z3}",          //Phase Comparator Z3 Phase.
										   "{PC_Dir_G}",             //Phase Comparator Directional Ground.
										   "{PC_Dir_P}",             //Phase Comparator Directional Phase.
										   "{AC_G_Imin}",            //Amplitude Comparator Ground Imin.
                                           "{AC_P_Imin}",            //Amplitude Comparator Phase Imin.
                                           "{AC_LE_INegChk}",        //Amplitude Comparator Load Encroachment Negative Sequence.
                                           "{AC_LE_IZeroChk}",       //Amplitude Comparator Load Encroachment Zero Sequence.
                                           "{IM_Quad_G_Z1}",         //IM's Quad Ground Z1 Enabled indication.
                                           "{IM_Quad_P_Z1}",         //IM's Quad Phase Z1 Enabled indication.
                                           "{IM_LE_PosSlope}",       //IM's LE Mode Z1 Positive slope enabled indication.
                                           "{IM_LE_NegSlope}",       //IM's LE Mode Z1 Negitive slope enabled indication.
                                           "{IM_LE_RightBL}",        //IM's LE Mode Z1 Right Blinder enabled indication.
                                           "{IM_LE_LeftBL}",         //IM's LE Mode Z1 Left Blinder enabled indication.
                                           "{Mho_G_Z1_Reach_K0Mag}", //Mag of Mho Ground Z1 Reach (Original Notation - Zmg).
                                           "{Mho_G_Z1_RCA_K0Angle}", //Angle of Mho Ground Z1 Reach (Original Notation - Zag).
                                           "{Neg_Mho_P_Z1_Reach}",   //Mho Phase Z1 neg reach (Original Notation - !Zp1).
                                           "{Mho_G_Z2_Reach_K0Mag}", //Mag of Mho Ground Z2 Reach (Original Notation - Zmg2).
                                           "{Mho_G_Z2_RCA_K0Angle}", //Angle of Mho Ground Z2 Reach (Original Notation - Zag2).
                                           "{Neg_Mho_P_Z2_Reach}",   //Mho Phase Z2 neg reach (Original Notation - !Zp2).
                                           "{Ibase_0.05}",           //Minimim current (Ibase*0.05).
                                           "{Ibase_0.05_1.732}",     //Minimim current (Ibase*0.05*1.732).
                                           "{Mho_G_Z3_Reach_K0Mag}", //Mag of Mho Ground Z3 Reach (Original Notation - Zmg3).
                                           "{Mho_G_Z3_RCA_K0Angle}", //Angle of Mho Ground Z3 Reach (Original Notation - Zag3).
                                           "{Neg_Mho_P_Z3_Reach}",   //Mho Phase Z3 neg reach (Original Notation - !Zp3).
                                           "{Mho_G_Z3_Rev_Reach_K0Mag}",  //Mag of Mho Ground Z3 Rev Reach.
                                           "{Neg_Mho_P_Z3_Rev_Reach}",    //Mho Phase Z3 Rev neg reach (Original Notation - !Zp3r).
                                           "{Quad_G_Z1_Top}",      //Quad ground Z1 top reach (Original Notation - XGf_Top).
                                           "{Quad_G_Z1_Bottom}",    //Quad ground Z1 Bottome reach (Original Notation - XGf_Bottom).
                                           "{Quad_G_Z1_Right}",     //Quad ground Z1 Right reach (Original Notation - RGf_Right).
                                           "{Quad_G_Z1_Left}",      //Quad ground Z1 Left reach (Original Notation - RGf_Left).
                                           "{Neg_Quad_G_Z1_R1}",    //Quad ground Z1 Resistive reach (Original Notation - !RGf_1).
                                           "{Quad_P_Z1_Top}",       //Quad phase Z1 top reach (Original Notation - XPf_Top).
                                           "{Quad_P_Z1_Bottom}",    //Quad phase Z1 Bottome reach (Original Notation - XPf_Bottom).
                                           "{Quad_P_Z1_Right}",     //Quad phase Z1 Right reach (Original Notation - RPf_Right).
                                           "{Quad_P_Z1_Left}",      //Quad phase Z1 Left reach (Original Notation - RPf_Left).
                                           "{Neg_Quad_P_Z1_R1}",    //Quad phase Z1 Resistive reach (Original Notation - !RPf_1).
                                           "{LE_Line1}",            //Load encroachment Line #1 impedance reach.
                                           "{LE_line2}",            //Load encroachment Line #2 impedance reach.
                                           "{Neg_LE_Rrev}",         //Negative Load encroachment relay reach.
                                           "{T_Mho_G_Z1}",          //Expired Timer Mho Ground Z1.
                                           "{T_Mho_P_Z1}",          //Expired Timer Mho Phase Z1.
                                           "{T_Mho_G_Z2}",          //Expired Timer Mho Ground Z2.
                                           "{T_Mho_P_Z2}",          //Expired Timer Mho Phase Z2.
                                           "{T_Mho_G_Z3}",          //Expired Timer Mho Ground Z3.
                                           "{T_Mho_P_Z3}",          //Expired Timer Mho Phase Z3.
                                           "{T_Quad_G_Z1}",         //Expired Timer Quad Ground Z1.
                                           "{T_Quad_P_Z1}",         //Expired Timer Quad Phase Z1.
                                           "{Latch01}",             //Latch01 Input (Mimics PSB latching in actual distance relay).
                                           "{Latch02}"});           //Latch02 Input (Mimics PSB latching in actual distance relay).

			
			// Defined Timers.

			ArrayList Timers=new ArrayList();
			// Each definition pairs a timer name with the input that holds its delay. The third
			// argument is left empty for every timer.
			Timers.AddRange(new TimerDefinition[]{new TimerDefinition("{T_Mho_G_Z1}","{Mho_G_Z1_Delay}",""),   //Mho Ground Z1.
										   new TimerDefinition("{T_Mho_P_Z1}","{Mho_P_Z1_Delay}",""),   //Mho Phase Z1.
										   new TimerDefinition("{T_Mho_G_Z2}","{Mho_G_Z2_Delay}",""),   //Mho Ground Z2.
										   new TimerDefinition("{T_Mho_P_Z2}","{Mho_P_Z2_Delay}",""),   //Mho Phase Z2.
										   new TimerDefinition("{T_Mho_G_Z3}","{Mho_G_Z3_Delay}",""),   //Mho Ground Z3.
										   new TimerDefinition("{T_Mho_P_Z3}","{Mho_P_Z3_Delay}",""),   //Mho Phase Z3.
										   new TimerDefinition("{T_Quad_G_Z1}","{Quad_G_Z1_Delay}",""), //Quad Ground Z1.
										   new TimerDefinition("{T_Quad_P_Z1}","{Quad_P_Z1_Delay}","")}); //Quad Phase Z1.
																	  
  			
			// Defined Latches

			ArrayList Latches=new ArrayList();
			// These two names also appear as the last two control entries, so the latch states are
			// visible to the equations.
			Latches.AddRange(new string[]{"{Latch01}","{Latch02}"}); //Two Defined Latches.
					
			
			// Defined Outputs.
			
			ArrayList Outputs=new ArrayList();
			// Most outputs come in pairs: a CV_ binary output and a boolean output taken from the
			// expired delay timer.
			Outputs.AddRange(new string[]{"{CV_Mho_G_Z1_OP}",   //Binary Output for Ground Z1.
										  "{Mho_G_Z1_OP}",      //Boolean Output from expired delay timer Ground Z1.
                                          "{CV_Mho_P_Z1_OP}",   //Binary Output Phase Z1.
                                          "{Mho_P_Z1_OP}",      //Boolean Output from expired delay timer Phase Z1.
                                          "{Mho_G_Z2_PK}",      //Pickup Ground Z2.
                                          "{CV_Mho_G_Z2_OP}",   //Binary Output Ground Z2.
                                          "{Mho_G_Z2_OP}",      //Boolean Output from expired delay timer Ground Z2.
                                          "{Mho_P_Z2_PK}",      //Pickup Phase Z2.
                                          "{CV_Mho_P_Z2_OP}",   //Binary Output Phase Z2.
                                          "{Mho_P_Z2_OP}",      //Boolean Output from expired delay timer Phase Z2.
                                          "{Mho_G_Z3_PK}",      //Pickup Ground Z3.
                                          "{CV_Mho_G_Z3_OP}",   //Binary Output Ground Z3.
                                          "{Mho_G_Z3_OP}",      //Boolean Output from expired delay timer Ground Z3.
                                          "{Mho_P_Z3_PK}",      //Pickup Phase Z3.
                                          "{CV_Mho_P_Z3_OP}",   //Binary Output Phase Z3.
                                          "{Mho_P_Z3_OP}",      //Boolean Output from expired delay timer Phase Z3.
										  "{CV_Dir_G}",         //Binary Output Ground Directional.
                                          "{Dir_G}",            //Boolean Output from expired delay timer Ground Directional
										  "{CV_Quad_G_Z1_OP}",  //Binary Output Quad Z1 Ground
                                          "{Quad_G_Z1_OP}",     //Boolean Output from expired delay timer Quad Ground Z1
                                          "{CV_Dir_P}",         //Binary Output Phase Directional.
                                          "{Dir_P}",            //Boolean Output from expired delay timer Phase Directional
                                          "{CV_Quad_P_Z1_OP}",  //Binary Output Quad Z1 Phase.
                                          "{Quad_P_Z1_OP}",     //Boolean Output from expired delay timer Quad Phase Z1
                                          "{CV_LE}",            //Binary Output for Load Encroachment Mode.
                                          "{LE_OP}"});          //Boolean Output from expired delay timer.
			
 			
			// Defined Logic Expressions.
			
			ArrayList LogicEquations=new ArrayList();
			// An expression followed by ".{T_...}" is tied to the named timer from the timer list.
			// Each of these expressions is followed by the output name it belongs to.
			LogicEquations.AddRange(new string[]{" ((NOT {AC_G_Imin}) AND {PC_Mho_G_Z1}).{T_Mho_G_Z1}",
                                                 "{CV_Mho_G_Z1_OP}",                      
                                                 "(( NOT {AC_P_Imin}) AND {PC_Mho_P_Z1}).{T_Mho_P_Z1}",
                                                 "{CV_Mho_P_Z1_OP}",                      

                                                 "( NOT {AC_G_Imin}) AND{PC_Mho_G_Z2}",
                                                 "{Mho_G_Z2_PK}.{T_Mho_G_Z2}",
                                                 "{CV_Mho_G_Z2_OP}",                     
                                                 "( NOT {AC_P_Imin}) AND {PC_Mho_P_Z2}",
                                                 "{Mho_P_Z2_PK}.{T_Mho_P_Z2}",

                                                 "{CV_Mho_P_Z2_OP}",                     
                                                 "( NOT {AC_G_Imin}) AND{PC_Mho_G_Z3}",
                                                 "{Mho_G_Z3_PK}.{T_Mho_G_Z3}",
                                                    
                                                "{CV_Mho_G_Z3_OP}",                     
                                                "( NOT {AC_P_Imin}) AND {PC_Mho_P_Z3}",
                                                "{Mho_P_Z3_PK}.{T_Mho_P_Z3}",
                                                                                        
                                                "{CV_Mho_P_Z3_OP}",                     
                                                "( NOT {AC_G_Imin}) AND{PC_Dir_G}",
                                                "{CV_Dir_G}",
                                                "({CV_Dir_G} AND {IM_Quad_G_Z1}).{T_Quad_G_Z1}",

                                                "{CV_Quad_G_Z1_OP}",                     
                                                "( NOT {AC_P_Imin}) AND{PC_Dir_P}",
                                                "{CV_Dir_P}",
                                                "({CV_Dir_P} AND {IM_Quad_P_Z1}).{T_Quad_P_Z1}",

                                                "{CV_Quad_P_Z1_OP}",                     
                                                "(( NOT {IM_LE_PosSlope}) AND {IM_LE_NegSlope} AND (NOT{IM_LE_RightBL})) OR({IM_LE_PosSlope} AND ( NOT {IM_LE_NegSlope}) AND {IM_LE_LeftBL})",//Logic for Load Encroachment.
                                                "{CV_LE}"});                            //Binary Output for LE.
			// The six lists are passed in the order inputs, controls, timers, latches, outputs,
			// equations. Each name in braces must be spelled identically wherever it appears
			// across the lists.
			return RelayLogicHost.BuildDefinitionText(Inputs,Controls,Timers,Latches,Outputs,LogicEquations);
		}

		//End Data Interface.
		#region Inputs
		
		// 8. Timer Pickup Delay (s).

		public double MhoGZ1Delay
		{
			// Setting a delay affects timing only if it is done before Initialize.
			set { this.mhoGZ1Delay=value; }
			get { return this.mhoGZ1Delay; }
		}

		// 9. Timer Pickup Delay (s).

		public double MhoPZ1Delay
		{
			set { this.mhoPZ1Delay=value; }
			get { return this.mhoPZ1Delay; }
		}

		// 10. Timer Pickup Delay (s).

		public double MhoGZ2Delay
		{
			set { this.mhoGZ2Delay=value; }
			get { return this.mhoGZ2Delay; }
		}

		// 11. Timer Pickup Delay (s).

		public double MhoPZ2Delay
		{
			set { this.mhoPZ2Delay=value; }
			get { return this.mhoPZ2Delay; }
		}

		// 12. Timer Pickup Delay (s).

		public double MhoGZ3Delay
		{
			set { this.mhoGZ3Delay=value; }
			get { return this.mhoGZ3Delay; }
		}

		// 13. Timer Pickup Delay (s).

		public double MhoPZ3Delay
		{
			set { this.mhoPZ3Delay=value; }
			get { return this.mhoPZ3Delay; }
		}

		// 14. Timer Pickup Delay (s).

		public double QuadGZ1Delay
		{
			set { this.quadGZ1Delay=value; }
			get { return this.quadGZ1Delay; }
		}

		// 15. Timer Pickup Delay (s).

		public double QuadPZ1Delay
		{
			set { this.quadPZ1Delay=value; }
			get { return this.quadPZ1Delay; }
		}
	
		// 16. Ground Phase Comparator Z1 output.

		public bool PickupMhoGZ1
		{
			set { this.pickupMhoGZ1=value; }
			get { return this.pickupMhoGZ1; }
		}

		// 17. Phase Phase Comparator Z1 output.

		public bool PickupMhoPZ1
		{
			set { this.pickupMhoPZ1=value; }
			get { return this.pickupMhoPZ1; }
		}

		// 18. Ground Phase Comparator Z2 output.

		public bool PickupMhoGZ2
		{
			set { this.pickupMhoGZ2=value; }
			get { return this.pickupMhoGZ2; }
		}

		// 19. Phase Phase Comparator Z2 output.

		public bool PickupMhoPZ2
		{
			set { this.pickupMhoPZ2=value; }
			get { return this.pickupMhoPZ2; }
		}

		// 20. Ground Phase Comparator Z3 output.
				
		public bool PickupMhoGZ3
		{
			set { this.pickupMhoGZ3=value; }
			get { return this.pickupMhoGZ3; }
		}

		// 21. Phase Phase Comparator Z3 output.

		public bool PickupMhoPZ3
		{
			set { this.pickupMhoPZ3=value; }
			get { return this.pickupMhoPZ3; }
		}

		// 22. Directional Ground Phase Comparator.

		public bool PickupDirG
		{
			set { this.pickupDirG=value; }
			get { return this.pickupDirG; }
		}

		// 23. Directional Phase Phase Comparator.

		public bool PickupDirP
		{
			set { this.pickupDirP=value; }
			get { return this.pickupDirP; }
		}

		// 24. Amplitude Comparator Ground Imin.

		public bool AcGImin
		{
			set { this.acGImin=value; }
			get { return this.acGImin; }
		}

		// 25. Amplitude Comparator Phase Imin.

		public bool AcPImin
		{
			set { this.acPImin=value; }
			get { return this.acPImin; }
		}

		// 26. Amplitude Comparator Mho LE NegCheck.

		public bool AcLeNegChk
		{
			set { this.acLeNegChk=value; }
			get { return this.acLeNegChk; }
		}

		// 27. Amplitude Comparator Mho LE ZeroCheck.

		public bool AcLeZeroChk
		{
			set { this.acLeZeroChk=value; }
			get { return this.acLeZeroChk; }
		}

        // 28. IM's Quad Ground Z1 Enabled indication.

        public bool ImQuadGZ1
        {
            set { this.imQuadGZ1 = value; }
            get { return this.imQuadGZ1; }
        }

        // 29. IM's Quad Phase Z1 Enabled indication.

        public bool ImQuadPZ1
        {
            set { this.imQuadPZ1 = value; }
            get { return this.imQuadPZ1; }
        }

        // 30. IM's LE Mode Z1 Positive slope enabled indication.

        public bool ImLePosSlope
        {
            set { this.imLePosSlope = value; }
            get { return this.imLePosSlope; }
        }

        // 31. IM's LE Mode Z1 Negitive slope enabled indication.

        public bool ImLeNegSlope
        {
            set { this.imLeNegSlope = value; }
            get { return this.imLeNegSlope; }
        }

        // 32. IM's LE Mode Z1 Right Blinder enabled indication.

        public bool ImLeRightBl
        {
            set { this.imLeRightBl = value; }
            get { return this.imLeRightBl; }
        }

        // 33. IM's LE Mode Z1 Left Blinder enabled indication.

        public bool ImLeLeftBl
        {
            set { this.imLeLeftBl = value; }
            get { return this.imLeLeftBl; }
        }

		// 34. Mho Ground Z1 reach magnitude.

		public bool MhoGZ1ReachK0Mag
		{
			set { this.mhoGZ1ReachK0Mag=value; }
			get { return this.mhoGZ1ReachK0Mag; }
		}

		// 35. Mho Ground Z1 reach angle.

		public bool MhoGZ1RcaK0Angle
		{
			set { this.mhoGZ1RcaK0Angle=value; }
			get { return this.mhoGZ1RcaK0Angle; }
		}

		// 36. Mho Phase Z1 Negitive reach.

		public bool NegMhoPZ1Reach
		{
			set { this.negMhoPZ1Reach=value; }
			get { return this.negMhoPZ1Reach; }
		}

		// 37. Mho Ground Z2 reach magnitude.

		public bool MhoGZ2ReachK0Mag
		{
			set { this.mhoGZ2ReachK0Mag=value; }
			get { return this.mhoGZ2ReachK0Mag; }
		}

		// 38. Mho Ground Z2 reach angle.

		public bool MhoGZ2RcaK0Angle
		{
			set { this.mhoGZ2RcaK0Angle=value; }
			get { return this.mhoGZ2RcaK0Angle; }
		}

		// 39. Mho Phase Z2 Negitive reach.

		public bool NegMhoPZ2Reach
		{
			set { this.negMhoPZ2Reach=value; }
			get { return this.negMhoPZ2Reach; }
		}

		// 40. Minimum current (Ibase*0.05).

		public bool Ibase005
		{
			set { this.ibase005=value; }
			get { return this.ibase005; }
		}

		// 41. Minimum current (Ibase*0.05*1.732).

		public bool Ibase005Sqrt3
		{
			set { this.ibase005Sqrt3=value; }
			get { return this.ibase005Sqrt3; }
		}

		// 42. Mho Ground Z3 reach magnitude.

		public bool MhoGZ3ReachK0Mag
		{
			set { this.mhoGZ3ReachK0Mag=value; }
			get { return this.mhoGZ3ReachK0Mag; }
		}

		// 43. Mho Ground Z3 reach angle.

		public bool MhoGZ3RcaK0Angle
		{
			set { this.mhoGZ3RcaK0Angle=value; }
			get { return this.mhoGZ3RcaK0Angle; }
		}

		// 44. Mho Phase Z3 Negitive reach.

		public bool NegMhoPZ3Reach
		{
			set { this.negMhoPZ3Reach=value; }
			get { return this.negMhoPZ3Reach; }
		}

		// 45. Mho Ground Z3 reverse reach magnitude.

		public bool MhoGZ3RevReachK0Mag
		{
			set { this.mhoGZ3RevReachK0Mag=value; }
			get { return this.mhoGZ3RevReachK0Mag; }
		}

		// 46. Mho Phase Z3 Negitive reverse reach.

		public bool NegMhoPZ3RevReach
		{
			set { this.negMhoPZ3RevReach=value; }
			get { return this.negMhoPZ3RevReach; }
		}

		// 47. Quad ground Z1 top reach.

		public bool QuadGZ1Top
		{
			set { this.quadGZ1Top=value; }
			get { return this.quadGZ1Top; }
		}

		// 48. Quad ground Z1 bottom reach.

		public bool QuadGZ1Bottom
		{
			set { this.quadGZ1Bottom=value; }
			get { return this.quadGZ1Bottom; }
		}

		// 49. Quad ground Z1 right reach.

		public bool QuadGZ1Right
		{
			set { this.quadGZ1Right=value; }
			get { return this.quadGZ1Right; }
		}

		// 50. Quad ground Z1 left reach.

		public bool QuadGZ1Left
		{
			set { this.quadGZ1Left=value; }
			get { return this.quadGZ1Left; }
		}

		// 51. Quad ground Z1 negative resistive reach.

		public bool NegQuadGZ1R1
		{
			set { this.negQuadGZ1R1=value; }
			get { return this.negQuadGZ1R1; }
		}

		// 52. Quad phase Z1 top reach.

		public bool QuadPZ1Top
		{
			set { this.quadPZ1Top=value; }
			get { return this.quadPZ1Top; }
		}

		// 53. Quad phase Z1 bottom reach.

		public bool QuadPZ1Bottom
		{
			set { this.quadPZ1Bottom=value; }
			get { return this.quadPZ1Bottom; }
		}

		// 54. Quad phase Z1 right reach.

		public bool QuadPZ1Right
		{
			set { this.quadPZ1Right=value; }
			get { return this.quadPZ1Right; }
		}

		// 55. Quad phase Z1 left reach.

		public bool QuadPZ1Left
		{
			set { this.quadPZ1Left=value; }
			get { return this.quadPZ1Left; }
		}

		// 56. Quad phase Z1 negative resistive reach.

		public bool NegQuadPZ1R1
		{
			set { this.negQuadPZ1R1=value; }
			get { return this.negQuadPZ1R1; }
		}

		// 57. Load encroachment Line #1 impedance reach.

		public bool LeLine1
		{
			set { this.leLine1=value; }
			get { return this.leLine1; }
		}

		// 58. Load encroachment Line #2 impedance reach.

		public bool LeLine2
		{
			set { this.leLine2=value; }
			get { return this.leLine2; }
		}

		// 59. Negative Load encroachment relay reach.

		public bool NegLeRrev
		{
			set { this.negLeRrev=value; }
			get { return this.negLeRrev; }
		}

        // 60. Timer output Mho Ground Z1.

        public bool MhoGZ1TimerOutput
        {
            // Writing this property drives the timer with time 0 and the given input, rather than
            // m_Time. Reading returns the timer's current output. Both throw
            // NullReferenceException before Initialize, because the timer fields are still null.
            set { this.mhoGZ1Timer.Timer(0, value, false); }
            get { return this.mhoGZ1Timer.Output; }
        }

        // 61. Timer output Mho Phase Z1.

        public bool MhoPZ1TimerOutput
        {
            set { this.mhoPZ1Timer.Timer(0, value, false); }
            get { return this.mhoPZ1Timer.Output; }
        }

        // 62. Timer output Mho Ground Z2.

        public bool MhoGZ2TimerOutput
        {
            set { this.mhoGZ2Timer.Timer(0, value, false); }
            get { return this.mhoGZ2Timer.Output; }
        }

        // 63. Timer output Mho Phase Z2.

        public bool MhoPZ2TimerOutput
        {
            set { this.mhoPZ2Timer.Timer(0, value, false); }
            get { return this.mhoPZ2Timer.Output; }
        }

        // 64. Timer output Mho Ground Z3.

        public bool MhoGZ3TimerOutput
        {
            set { this.mhoGZ3Timer.Timer(0, value, false); }
            get { return this.mhoGZ3Timer.Output; }
        }

        // 65. Timer output Mho Phase Z3.

        public bool MhoPZ3TimerOutput
        {
            set { this.mhoPZ3Timer.Timer(0, value, false); }
            get { return this.mhoPZ3Timer.Output; }
        }

        // 66. Timer output Quad Ground Z1.

        public bool QuadGZ1TimerOutput
        {
            set { this.quadGZ1Timer.Timer(0, value, false); }
            get { return this.quadGZ1Timer.Output; }
        }

        // 67. Timer output Quad Phase Z1.

        public bool QuadPZ1TimerOutput
        {
            set { this.quadPZ1Timer.Timer(0, value, false); }
            get { return this.quadPZ1Timer.Output; }
        }


		//Inputs associated with Latches.

		//68. Latch01.

		public LatchInfo Latch1Info
		{
			// Assigning a new LatchInfo after Initialize separates this field from the object
			// already registered in m_Latches.
			set { this.latch1=value; }
			get { return this.latch1; }
		}

		//69. Latch02.

		public LatchInfo Latch2Info
		{
			set { this.latch2=value; }
			get { return this.latch2; }
		}
		#endregion
		#region Outputs

		//70. Latch01 output.
		public bool Latch1Output
		{
			// EvaluateLatch1 overwrites this value each time it runs, so a value set here lasts
			// only until the next evaluation.
			set { this.latch1Output=value; }
			get { return this.latch1Output; }
		}
		
		//71. Latch02 output.
		public bool Latch2Output
		{
			// EvaluateLatch2 overwrites this value each time it runs.
			set { this.latch2Output=value; }
			get { return this.latch2Output; }
		}
		#endregion
		#region Logic
		
		//Latch01 evaluation.
		public object EvaluateLatch1()
		{
			// The ground Z1 pickup is passed as the first latch argument and the phase Z1 pickup
			// as the second. Swapping them changes which signal plays which role in
			// LatchInfo.Latch. The result is stored in latch1Output and returned boxed as object.
			this.latch1Output=this.latch1.Latch(this.PickupMhoGZ1,this.PickupMhoPZ1);

			return this.latch1Output;
		}
		
		//Latch02 evaluation.
		public object EvaluateLatch2()
		{
			// Same pattern as latch 1, with the ground Z1 pickup first and the ground Z2 pickup
			// second.
			this.latch2Output=this.latch2.Latch(this.PickupMhoGZ1,this.PickupMhoGZ2);

            return this.latch2Output;
		}

		//Mho Ground Z1 timer.
        public object EvaluateMhoGZ1Timer()
        {
            // The timer input is the shown ground Z1 equation: the comparator has picked up and
            // the minimum-current flag is not set. For example, AcGImin=false with
            // PickupMhoGZ1=true feeds true and the timer runs from m_Time. Either AcGImin=true or
            // no pickup feeds false.
            return this.mhoGZ1Timer.Timer(m_Time, !this.AcGImin && this.PickupMhoGZ1, false);
        }

		public override void Initialize(ArrayList InputNames,ArrayList InputValues)
		{
			//Allow the base class to initialize first.
			base.Initialize(InputNames,InputValues);

			// Each timer takes its delay from the property at this moment. Base initialization
			// runs first, so the delays already hold their configured values. Changing a delay
			// property after Initialize does not reach a timer that has already been built. The
			// second argument, double.MaxValue, is passed the same way to all eight timers.
			mhoGZ1Timer=new TimerInfo(this.MhoGZ1Delay,double.MaxValue);
			// Timers are added in the same order as the timer definitions in Interface(), numbered
			// 1 to 8 in the trailing comments. Keep both lists in step when adding or removing a
			// timer.
			m_Timers.Add(mhoGZ1Timer);//1

			mhoPZ1Timer=new TimerInfo(this.MhoPZ1Delay,double.MaxValue);
			m_Timers.Add(mhoPZ1Timer);//2

			mhoGZ2Timer=new TimerInfo(this.MhoGZ2Delay,double.MaxValue);
			m_Timers.Add(mhoGZ2Timer);//3

			mhoPZ2Timer=new TimerInfo(this.MhoPZ2Delay,double.MaxValue);
			m_Timers.Add(mhoPZ2Timer);//4

			mhoGZ3Timer=new TimerInfo(this.MhoGZ3Delay,double.MaxValue);
			m_Timers.Add(mhoGZ3Timer);//5

			mhoPZ3Timer=new TimerInfo(this.MhoPZ3Delay,double.MaxValue);
			m_Timers.Add(mhoPZ3Timer);//6

			quadGZ1Timer=new TimerInfo(this.QuadGZ1Delay,double.MaxValue);
			m_Timers.Add(quadGZ1Timer);//7

			quadPZ1Timer=new TimerInfo(this.QuadPZ1Delay,double.MaxValue);
			m_Timers.Add(quadPZ1Timer);//8

			// Latches are registered by reference. If Latch1Info or Latch2Info is assigned after
			// this point, m_Latches keeps the old object while the evaluators use the new one.
			m_Latches.Add(latch1);
			m_Latches.Add(latch2);

			//Remember which objects you want evaluated by the system software
			//(iteratively until the output settles completely).
			m_Logic.Add(new EvaluateLogic(EvaluateMhoGZ1Timer));//1
		}

		public override void Reset()
		{
			// Reset dereferences every timer field, so it must not be called before Initialize has
			// created the timers. The latches and their stored outputs are left as they are.
			mhoGZ1Timer.Reset();
            mhoPZ1Timer.Reset();
            mhoGZ2Timer.Reset();
            mhoPZ2Timer.Reset();
            mhoGZ3Timer.Reset();
            mhoPZ3Timer.Reset();
            quadGZ1Timer.Reset();
            quadPZ1Timer.Reset();
		}
		#endregion
	}
}
