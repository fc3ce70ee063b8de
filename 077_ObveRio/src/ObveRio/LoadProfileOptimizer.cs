using System;
using System.Collections;





namespace ObveRio
{
    /// <summary>
    /// Struct for keeping track of posisble indices and number of times their use occurs through an algorithm
    /// </summary>
    public struct countingStruct
    {
        public byte count;
        public byte newIndex;
    };

    public class CLoadProfileData_optimizeStruct
    {
        /// <summary>
        /// One entry per pattern index. count is how many month slots use that pattern, and
        /// newIndex is its index after compaction.
        /// </summary>
        public countingStruct[] counts; //so we know ho many in this struct

        public void resize(ulong newSize)
        {
            counts = new countingStruct[newSize];

            // Starts each newIndex as its own index, so an unused table maps every index to
            // itself.
            for (ulong i = 0; i < newSize; i++)
            {
                counts[i].count = 0;
                counts[i].newIndex = (byte)i;
            }

        }

        public int size()
        {
            return counts.Length;
        }

        public void increment(int index)
        {
            counts[index].count += 1;
        }

        public byte getNewIndex(int index)
        {
            return counts[index].newIndex;
        }


        public void calculateNewIndexNumbersAndDeleteExtraPatterns(ArrayList patterns)
        {
            // newIndex[i] becomes the number of used patterns before i. For example, counts 2,0,1
            // give new indices 0,1,1, so pattern 2 moves down to 1.
            for (ulong i = 1; i < (ulong)counts.Length; i++)//note, we want index to be 0 to n - 1 not 1 to n!
            {
                counts[i].newIndex = counts[i - 1].newIndex;
                if (counts[i - 1].count > 0)
                {
                    ++counts[i].newIndex;
                }
            }
            // start out at back and go to front (size - 1 down to zero) so we don't shift pattern locations in the array and mess ourselvfes up ;-)
            if (counts.Length > 0)
            {
                // Removes from the back so that indices still to be visited keep matching their
                // pattern positions. patterns must have the same length as counts.
                ulong currentMinusOne = (ulong)counts.Length - 1;
                do
                {
                    if (counts[currentMinusOne].count == 0)
                    {
                        patterns.RemoveAt((int)currentMinusOne);
                    }
                    else
                    {
                        // A used pattern equal to an earlier one is removed, and its slots are
                        // pointed at the earlier pattern's new index.
                        for (ulong n = 0; n < currentMinusOne; ++n)//compare strings ;-)
                        {
                            if (counts[n].count > 0 && 0 == String.Compare((string)patterns[(int)currentMinusOne], (string)(patterns[(int)n])))
                            {
                                // delete current minus one'ith pattern!
                                patterns.RemoveAt((int)currentMinusOne);
                                // update counter and new index to be same as that of the pattern just before isntead of this index, so we keep same new index numbers ;-)
                                byte removedIndex = counts[currentMinusOne].newIndex;
                                for (ulong k = currentMinusOne + 1; k < (ulong)counts.Length; ++k)
                                {
                                    if (counts[k].newIndex > removedIndex)
                                    {
                                        --counts[k].newIndex;
                                    }
                                }
                                counts[currentMinusOne].newIndex = counts[n].newIndex;
                                break;
                            }
                        }
                    }
                }
                while (currentMinusOne-- > 0);
            }
        }

        //we send in patterns so we know if the counts are too low -> m_pattern.size
        public void countPatterns(byte[] patternIndexArray)
        {
            // Always reads exactly 12 entries, so the array must have at least 12. Indices beyond
            // the table are marked 255 and not counted.
            for (ulong i = 0; i < 12; i++)
            {
                if (patternIndexArray[i] < counts.Length)
                {
                    counts[patternIndexArray[i]].count += 1;
                }
                else
                {
                    patternIndexArray[i] = 255;
                }
            }
        }

        public void updatePatternIndexNumbers(byte[] patternIndexArray)
        {
            for (ulong i = 0; i < 12; i++)
            {
                int valueToSet;
                // 255 stays the marker for an index with no pattern.
                if (patternIndexArray[i] < counts.Length)
                {
                    valueToSet = counts[patternIndexArray[i]].newIndex;
                }
                else
                {
                    valueToSet = 255;
                }

                patternIndexArray[i] = (byte)valueToSet;
            }
        }
    };

}
