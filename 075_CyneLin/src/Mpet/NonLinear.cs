namespace CyneLin.Mpet
{
    /// <summary>
    ///  Non-linear data
    /// </summary>
    public class NonLinear
    {
        /// <summary>
        /// S100
        /// </summary>
        public float S100;
        /// <summary>
        /// Rr100
        /// </summary>
        public float Rr100;
        /// <summary>
        /// Xr100
        /// </summary>
        public float Xr100;
        /// <summary>
        /// S90
        /// </summary>
        public float S90;
        /// <summary>
        /// Rr90
        /// </summary>
        public float Rr90;
        /// <summary>
        /// Xr90
        /// </summary>
        public float Xr90;
        /// <summary>
        /// S80
        /// </summary>
        public float S80;
        /// <summary>
        /// Rr80
        /// </summary>
        public float Rr80;
        /// <summary>
        /// Xr80
        /// </summary>
        public float Xr80;
        /// <summary>
        /// S70
        /// </summary>
        public float S70;
        /// <summary>
        /// Rr70
        /// </summary>
        public float Rr70;
        /// <summary>
        /// Xr70
        /// </summary>
        public float Xr70;
        /// <summary>
        /// S60
        /// </summary>
        public float S60;
        /// <summary>
        /// Rr60
        /// </summary>
        public float Rr60;
        /// <summary>
        /// Xr60
        /// </summary>
        public float Xr60;
        /// <summary>
        /// S50
        /// </summary>
        public float S50;
        /// <summary>
        /// Rr50
        /// </summary>
        public float Rr50;
        /// <summary>
        /// Xr50
        /// </summary>
        public float Xr50;
        /// <summary>
        /// S40
        /// </summary>
        public float S40;
        /// <summary>
        /// Rr40
        /// </summary>
        public float Rr40;
        /// <summary>
        /// Xr40
        /// </summary>
        public float Xr40;
        /// <summary>
        /// S30
        /// </summary>
        public float S30;
        /// <summary>
        /// Rr30
        /// </summary>
        public float Rr30;
        /// <summary>
        /// Xr30
        /// </summary>
        public float Xr30;
        /// <summary>
        /// S20
        /// </summary>
        public float S20;
        /// <summary>
        /// Rr20
        /// </summary>
        public float Rr20;
        /// <summary>
        /// Xr20
        /// </summary>
        public float Xr20;
        /// <summary>
        /// S10
        /// </summary>
        public float S10;
        /// <summary>
        /// Rr10
        /// </summary>
        public float Rr10;
        /// <summary>
        /// Xr10
        /// </summary>
        public float Xr10;
        /// <summary>
        /// S9
        /// </summary>
        public float S9;
        /// <summary>
        /// Rr9
        /// </summary>
        public float Rr9;
        /// <summary>
        /// Xr9
        /// </summary>
        public float Xr9;
        /// <summary>
        /// S8
        /// </summary>
        public float S8;
        /// <summary>
        /// Rr8
        /// </summary>
        public float Rr8;
        /// <summary>
        /// Xr8
        /// </summary>
        public float Xr8;
        /// <summary>
        /// S7
        /// </summary>
        public float S7;
        /// <summary>
        /// Rr7
        /// </summary>
        public float Rr7;
        /// <summary>
        /// Xr7
        /// </summary>
        public float Xr7;
        /// <summary>
        /// S6
        /// </summary>
        public float S6;
        /// <summary>
        /// Rr6
        /// </summary>
        public float Rr6;
        /// <summary>
        /// Xr6
        /// </summary>
        public float Xr6;
        /// <summary>
        /// S5
        /// </summary>
        public float S5;
        /// <summary>
        /// Rr5
        /// </summary>
        public float Rr5;
        /// <summary>
        /// Xr5
        /// </summary>
        public float Xr5;
        /// <summary>
        /// S4
        /// </summary>
        public float S4;
        /// <summary>
        /// Rr4
        /// </summary>
        public float Rr4;
        /// <summary>
        /// Xr4
        /// </summary>
        public float Xr4;
        /// <summary>
        /// S3
        /// </summary>
        public float S3;
        /// <summary>
        /// Rr3
        /// </summary>
        public float Rr3;
        /// <summary>
        /// Xr3
        /// </summary>
        public float Xr3;
        /// <summary>
        /// S2
        /// </summary>
        public float S2;
        /// <summary>
        /// Rr2
        /// </summary>
        public float Rr2;
        /// <summary>
        /// Xr2
        /// </summary>
        public float Xr2;
        /// <summary>
        /// S1
        /// </summary>
        public float S1;
        /// <summary>
        /// Rr1
        /// </summary>
        public float Rr1;
        /// <summary>
        /// Xr1
        /// </summary>
        public float Xr1;
        /// <summary>
        /// S0
        /// </summary>
        public float S0;
        /// <summary>
        /// Rr0
        /// </summary>
        public float Rr0;
        /// <summary>
        /// Xr0
        /// </summary>
        public float Xr0;
        /// <summary>
        /// Slip
        /// </summary>
        public float Slip;
        /// <summary>
        /// SlipRr
        /// </summary>
        public float SlipRr;
        /// <summary>
        /// SlipXr
        /// </summary>
        public float SlipXr;

        /// <summary>
        /// Construct
        /// </summary>
        public NonLinear()
        {
            // empty
        }
    }
}
