/*
 * Graph element that hands its properties straight to the base and gives a maximum smoothing
 * radius of sqrt(ChainStartValue.Y / ChainEndValue.Y); for example, Y values 8 and 2 give 2.
 */
using System;
using LorraTix;
using BrivoLor;

namespace FenbeRex
{
    public class SmoothedGraphElement : GraphElementBase
    {
        public SmoothedGraphElement(CGraphElementProperties T)
            : base(T)
        { 
        
        }
        
        internal override object Clone()
        {
            return null;
        }

        
        internal override float MaxSmoothingRadius { get { return (float)Math.Sqrt(ChainStartValue.Y / ChainEndValue.Y); } }


    }
}
