/*
 * Holds one piece of loosely typed data in one of four forms: nothing, a single scalar, a one-row
 * vector, or a grid of rows. CLordelinDtData is a thin subclass that adds assignment overloads.
 * Constructors and Put store the scalar in m_Item. PutItem writes into m_Matrix, a list of row
 * lists that CreateArray pads with null cells so that any index written exists, while m_AllocType
 * records which store is current and m_ColCount tracks the width. Reads go through ChangeTheType,
 * which converts or parses the stored object into the requested type; a null result leaves a
 * pointer target untouched. Copy and op_Assign give the copy its own row lists but share the cell
 * objects, and op_Equality compares by allocation kind and then by value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RenvaRex;

namespace MelraTo
{
    public partial class Matrix
    {
        /// <summary>
        /// Names the live store: NONE, SCALER for m_Item, VECTOR for row 0 of m_Matrix, or MATRIX
        /// for all rows. Put and PutItem switch it without clearing the other store, and
        /// op_Equality consults only the store it names.
        /// </summary>
        protected AllocationType m_AllocType;
        /// <summary>
        /// Type tag set alongside each stored value. Copy carries it across, but comparisons and
        /// reads go by the runtime type of the stored object, not by this tag.
        /// </summary>
        protected dtDataTypeConstants m_DataType;
        /// <summary>
        /// Width of the grid. CreateArray sets it to the length of the last row it visits and
        /// GridClear resets it to 0; for a vector it is the vector's length.
        /// </summary>
        protected int m_ColCount;
        /// <summary>
        /// Scalar value. It keeps whatever was last stored there even after PutItem turns the
        /// object into a vector or grid.
        /// </summary>
        protected object m_Item;
        /// <summary>
        /// Rows of cells, each row a list padded with nulls. It is null until CreateArray first
        /// runs, and GridClear empties it but keeps the list. A vector uses only row 0.
        /// </summary>
        protected List<List<object>>? m_Matrix;

        //constructors
        //This will construct the item...
        public unsafe Matrix(LordelinDtSystemTime* Value)
        {
            // Each constructor first puts the object in the empty state (no allocation, no type
            // tag, no grid) and only then stores its value.
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            // The time is boxed and matches the object overload, so the stored value and its
            // data type come from that overload.
            Put(*Value);
        }

        public Matrix(string Value)
        {
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            // A null Value throws NullReferenceException at this ToString call instead of storing
            // null.
            m_Item = Value.ToString();
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeString;
        }

        public unsafe Matrix(char* Value)
        {
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            // The pointer must address a null-terminated UTF-16 string. new string(char*) copies
            // the characters up to the terminator, so later changes to the buffer don't affect
            // m_Item.
            m_Item = new string(Value);
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeString;
        }

        public Matrix(float Value)
        {
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            // The float is boxed into m_Item. ChangeTheType later returns it unchanged when float
            // is requested and converts it for other types.
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeR4;
        }

        public Matrix(int Value)
        {
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeI4;
        }

        public Matrix(byte Value)
        {
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeUi1;
        }

        public Matrix(object Value)
        {
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            // Value is stored as given, and the object tag says nothing about its real type, which
            // op_Equality and the reads inspect at run time.
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeObject;
        }

        public Matrix(Matrix rhs)
        {
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            // When rhs holds a vector or grid, Copy gives this instance its own row lists, while
            // the cell objects themselves are shared.
            Copy(rhs);
        }

        public Matrix()
        {
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
            m_ColCount = 0;
            m_Matrix = null;
            GridClear();
            m_AllocType = AllocationType.NONE;
            m_DataType = dtDataTypeConstants.dtDataTypeNone;
        }

        /// <summary>
        /// Afterwards both this instance and a hold rhs's contents. a is a new Matrix built from
        /// this one, so it gets its own row lists rather than aliasing this instance.
        /// </summary>
        public void op_Assign(ref Matrix a, Matrix rhs)
        {
            Copy(rhs);
            a = new Matrix(this);
        }

        public bool op_Equality(Matrix rhs)
        {
            object cell;
            object otherCell;
            List<object> row;
            List<object> otherRow;
            object asLong;
            object otherAsLong;
            object asBool;
            object otherAsBool;
            bool sameText;
            // Allocation kinds are compared first, and any mismatch breaks out to the final return
            // false. m_DataType and m_ColCount take no part in equality.
            switch (m_AllocType)
            {
                case AllocationType.NONE:
                    if (rhs.m_AllocType != AllocationType.NONE)
                    {
                        break;
                    }
                    return true;
                case AllocationType.SCALER:
                    {
                        // Scalars must hold the same runtime type. new Matrix(5) and a Matrix
                        // given Put(5L) therefore compare unequal although both hold 5, because
                        // one boxes an int and the other a long.
                        if (rhs.m_AllocType != AllocationType.SCALER || m_Item.GetType() != rhs.m_Item.GetType())
                        {
                            break;
                        }
                        if (m_Item.GetType() == typeof(string))
                        {
                            // string.Compare with two arguments uses the current culture's
                            // comparison, so text equality here follows culture rules, not a raw
                            // ordinal match.
                            sameText = string.Compare(m_Item.ToString(), rhs.m_Item.ToString()) == 0;
                        }
                        else if (object.ReferenceEquals(m_Item.GetType(), typeof(byte)) || object.ReferenceEquals(m_Item.GetType(), typeof(byte)) || object.ReferenceEquals(m_Item.GetType(), typeof(int)) || object.ReferenceEquals(m_Item.GetType(), typeof(long)))
                        {
                            // Both sides already share one integral type here, so the conversion
                            // only brings them to long for a single comparison: a byte 7 and a
                            // byte 7 become 7L and 7L.
                            asLong = ChangeTheType(m_Item, typeof(long));
                            otherAsLong = ChangeTheType(rhs.m_Item, typeof(long));
                            if (asLong != null && otherAsLong != null && (long)asLong! == (long)otherAsLong!)
                            {
                                return true;
                            }
                            break;
                        }
                        else if (object.ReferenceEquals(m_Item.GetType(), typeof(float)) || object.ReferenceEquals(m_Item.GetType(), typeof(double)))
                        {
                            // Equals on a boxed float or double compares values and, unlike ==,
                            // treats NaN as equal to NaN.
                            return m_Item.Equals(rhs.m_Item);
                        }
                        else
                        {
                            // Only bool and int pass this test; an int was already handled above,
                            // so in practice this branch compares two bools. Any other type, such
                            // as object, falls through to false.
                            if (!object.ReferenceEquals(m_Item.GetType(), typeof(bool)) && !object.ReferenceEquals(m_Item.GetType(), typeof(int)))
                            {
                                break;
                            }
                            asBool = ChangeTheType(m_Item, typeof(bool));
                            otherAsBool = ChangeTheType(rhs.m_Item, typeof(bool));
                            if (asBool == null || otherAsBool == null || (bool)asBool! != (bool)otherAsBool!)
                            {
                                break;
                            }
                            return true;
                        }
                        // Only the string branch reaches this line; every other scalar branch
                        // returns or breaks before it.
                        return sameText;
                    }
                case AllocationType.VECTOR:
                case AllocationType.MATRIX:
                    {
                        // A vector never equals a grid, even a one-row grid holding the same
                        // cells.
                        if (rhs.m_AllocType != m_AllocType)
                        {
                            break;
                        }
                        // Row counts must match here; a difference in row lengths is caught row by
                        // row below.
                        if (m_Matrix!.Count != rhs.m_Matrix!.Count)
                        {
                            return false;
                        }
                        for (int i = 0; i < m_Matrix.Count; i++)
                        {
                            row = m_Matrix[i];
                            otherRow = rhs.m_Matrix[i];
                            if (row == null)
                            {
                                if (otherRow != null)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                if (otherRow == null)
                                {
                                    return false;
                                }
                                if (row.Count != otherRow.Count)
                                {
                                    return false;
                                }
                                for (int j = 0; j < row.Count; j++)
                                {
                                    cell = row[j];
                                    otherCell = otherRow[j];
                                    // Cells are compared by the type of the left-hand cell.
                                    // Strings compare by text, byte, int and long by value as
                                    // long, and float and double by value; cells of any other
                                    // type are skipped and never cause inequality. A null cell
                                    // equals only a null cell.
                                    if (cell == null || otherCell == null)
                                    {
                                        if (cell != null || otherCell != null)
                                        {
                                            return false;
                                        }
                                    }
                                    else if (cell.GetType() == typeof(string))
                                    {
                                        if (string.Compare(cell.ToString(), otherCell.ToString()) != 0)
                                        {
                                            return false;
                                        }
                                    }
                                    else if (object.ReferenceEquals(cell.GetType(), typeof(byte)) || object.ReferenceEquals(cell.GetType(), typeof(byte)) || object.ReferenceEquals(cell.GetType(), typeof(int)) || object.ReferenceEquals(cell.GetType(), typeof(long)))
                                    {
                                        // Converting the right cell too lets an int 5 cell equal a
                                        // long 5 cell, or even the string "5", which ChangeTheType
                                        // parses. Scalars demand matching types, but grids do not.
                                        // If either conversion gives null, the pair is passed
                                        // over.
                                        cell = ChangeTheType(cell, typeof(long));
                                        otherCell = ChangeTheType(otherCell, typeof(long));
                                        if (cell != null && otherCell != null && (long)cell! != (long)otherCell!)
                                        {
                                            return false;
                                        }
                                    }
                                    else if ((object.ReferenceEquals(cell.GetType(), typeof(float)) || object.ReferenceEquals(cell.GetType(), typeof(double))) && !cell.Equals(otherCell))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        // Every row and cell either matched or was passed over by the rules above.
                        return true;
                    }
            }
            return false;
        }

        //For Assignment

        //Copy

        //For Object ( Assignment )
        public void Copy(Matrix rhs)
        {
            // The scalar fields are copied for every kind, so a copied grid also carries rhs's
            // m_Item along.
            m_AllocType = rhs.m_AllocType;
            m_DataType = rhs.m_DataType;
            m_Item = rhs.m_Item;
            m_ColCount = rhs.m_ColCount;
            switch (rhs.m_AllocType)
            {
                case AllocationType.VECTOR:
                case AllocationType.MATRIX:
                    {
                        // With Clear set, CreateArray first empties this instance's rows and then
                        // builds fresh rows of rhs.m_ColCount nulls, one per rhs row. The loop
                        // then copies cell references into them, so the two instances don't share
                        // row lists.
                        CreateArray(rhs.m_Matrix!.Count, rhs.m_ColCount, Clear: true);
                        for (int j = 0; j < rhs.m_Matrix.Count; j++)
                        {
                            List<object> row = m_Matrix![j];
                            List<object> sourceRow = rhs.m_Matrix[j];
                            for (int i = 0; i < rhs.m_ColCount; i++)
                            {
                                // Cells past rhs.m_ColCount in a longer source row are not copied,
                                // because the new rows are exactly that wide.
                                row[i] = sourceRow[i];
                            }
                        }
                        break;
                    }
            }
        }


        public AllocationType GetAllocType()
        {
            return m_AllocType;
        }

        //For Scaler

        public void Put(string Value)
        {
            // The Put overloads replace only the scalar. An existing m_Matrix stays allocated but
            // stops being the live store once m_AllocType says SCALER.
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeString;
        }


        public void Put(float Value)
        {
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeR4;
        }


        public void Put(long Value)
        {
            // A long is tagged I8 and boxed as long, so op_Equality finds it unequal to an int
            // scalar of the same value.
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeI8;
        }


        public void Put(int Value)
        {
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeI4;
        }


        public void Put(byte Value)
        {
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeUi1;
        }


        public void Put(object Value)
        {
            m_Item = Value;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeObject;
        }

        //For Grid

        //For Grid Requires traversing up the indexes so that all rows and cols up to the point of the index are created.

        //Assigns a Value to a specified cell in the grid

        public void PutItem(string Value, int Row, int Col)
        {
            // Negative indexes are ignored without error. Otherwise the grid grows as needed:
            // writing at (3, 1) into a 2×3 grid calls CreateArray(4, max(2, 3) = 3), which appends
            // two rows of three nulls and keeps the existing cells.
            if (Row >= 0 && Col >= 0)
            {
                List<List<object>>? matrix = m_Matrix;
                if (matrix == null || Row >= matrix.Count || Col >= m_ColCount)
                {
                    // Taking the larger of Col + 1 and m_ColCount stops the grid from narrowing.
                    // CreateArray sets m_ColCount from the last row, and a new row is exactly the
                    // width passed in.
                    CreateArray(Row + 1, Math.Max(Col + 1, m_ColCount), false);
                }
                m_Matrix![Row][Col] = Value;
                // Any grid write marks the whole object MATRIX, even if it was a vector, and the
                // type tag reflects only the latest cell written.
                m_AllocType = AllocationType.MATRIX;
                m_DataType = dtDataTypeConstants.dtDataTypeString;
            }
        }


        public void PutItem(float Value, int Row, int Col)
        {
            if (Row >= 0 && Col >= 0)
            {
                List<List<object>>? matrix = m_Matrix;
                if (matrix == null || Row >= matrix.Count || Col >= m_ColCount)
                {
                    CreateArray(Row + 1, Math.Max(Col + 1, m_ColCount), false);
                }
                m_Matrix![Row][Col] = Value;
                m_AllocType = AllocationType.MATRIX;
                m_DataType = dtDataTypeConstants.dtDataTypeR4;
            }
        }


        public void PutItem(int Value, int Row, int Col)
        {
            if (Row >= 0 && Col >= 0)
            {
                List<List<object>>? matrix = m_Matrix;
                if (matrix == null || Row >= matrix.Count || Col >= m_ColCount)
                {
                    CreateArray(Row + 1, Math.Max(Col + 1, m_ColCount), false);
                }
                m_Matrix![Row][Col] = Value;
                m_AllocType = AllocationType.MATRIX;
                m_DataType = dtDataTypeConstants.dtDataTypeI4;
            }
        }


        public void PutItem(byte Value, int Row, int Col)
        {
            if (Row >= 0 && Col >= 0)
            {
                List<List<object>>? matrix = m_Matrix;
                if (matrix == null || Row >= matrix.Count || Col >= m_ColCount)
                {
                    CreateArray(Row + 1, Math.Max(Col + 1, m_ColCount), false);
                }
                m_Matrix![Row][Col] = Value;
                m_AllocType = AllocationType.MATRIX;
                m_DataType = dtDataTypeConstants.dtDataTypeUi1;
            }
        }


        public void PutItem(object Obj, int Row, int Col)
        {
            if (Row >= 0 && Col >= 0)
            {
                List<List<object>>? matrix = m_Matrix;
                if (matrix == null || Row >= matrix.Count || Col >= m_ColCount)
                {
                    CreateArray(Row + 1, Math.Max(Col + 1, m_ColCount), false);
                }
                // The object is stored as given, so a grid can mix cell types. op_Equality and the
                // typed reads inspect each cell's own runtime type.
                m_Matrix![Row][Col] = Obj;
                m_AllocType = AllocationType.MATRIX;
                m_DataType = dtDataTypeConstants.dtDataTypeUi1;
            }
        }

        //For vector Requires traversing up the indexes so that all to the point of the index are created.


        //Assigns a single row grid or vector at an index

        public void PutItem(string Value, int Index)
        {
            List<List<object>>? matrix;
            int numColumns;
            // The vector grows to Index + 1 cells when there is no grid, the grid is empty, or
            // Index lies past m_ColCount. For example, writing index 4 into an empty object
            // creates one row of five nulls.
            if ((matrix = m_Matrix) == null || matrix!.Count == 0 || Index >= m_ColCount)
            {
                numColumns = Index + 1;
                if (numColumns > 0)
                {
                    // Only one row is requested, but CreateArray never removes rows. A grid that
                    // already had several rows keeps them all, each padded to the new width, and
                    // the write still lands in row 0.
                    CreateArray(1, numColumns, false);
                }
            }
            m_Matrix![0][Index] = Value;
            // Marks the object as a vector, so GetRowBound now reports m_ColCount and op_Equality
            // compares it only with other vectors.
            m_AllocType = AllocationType.VECTOR;
            m_DataType = dtDataTypeConstants.dtDataTypeString;
        }


        public void PutItem(float Value, int Index)
        {
            List<List<object>>? matrix;
            int numColumns;
            if ((matrix = m_Matrix) == null || matrix!.Count == 0 || Index >= m_ColCount)
            {
                numColumns = Index + 1;
                if (numColumns > 0)
                {
                    CreateArray(1, numColumns, false);
                }
            }
            m_Matrix![0][Index] = Value;
            m_AllocType = AllocationType.VECTOR;
            m_DataType = dtDataTypeConstants.dtDataTypeR4;
        }


        public void PutItem(long Value, int Index)
        {
            List<List<object>>? matrix;
            int numColumns;
            if ((matrix = m_Matrix) == null || matrix!.Count == 0 || Index >= m_ColCount)
            {
                numColumns = Index + 1;
                if (numColumns > 0)
                {
                    CreateArray(1, numColumns, false);
                }
            }
            m_Matrix![0][Index] = Value;
            m_AllocType = AllocationType.VECTOR;
            m_DataType = dtDataTypeConstants.dtDataTypeI8;
        }


        public void PutItem(int Value, int Index)
        {
            List<List<object>>? matrix;
            int numColumns;
            if ((matrix = m_Matrix) == null || matrix!.Count == 0 || Index >= m_ColCount)
            {
                numColumns = Index + 1;
                if (numColumns > 0)
                {
                    CreateArray(1, numColumns, false);
                }
            }
            m_Matrix![0][Index] = Value;
            m_AllocType = AllocationType.VECTOR;
            m_DataType = dtDataTypeConstants.dtDataTypeI4;
        }


        public void PutItem(byte Value, int Index)
        {
            List<List<object>>? matrix;
            int numColumns;
            if ((matrix = m_Matrix) == null || matrix!.Count == 0 || Index >= m_ColCount)
            {
                numColumns = Index + 1;
                if (numColumns > 0)
                {
                    CreateArray(1, numColumns, false);
                }
            }
            m_Matrix![0][Index] = Value;
            m_AllocType = AllocationType.VECTOR;
            m_DataType = dtDataTypeConstants.dtDataTypeUi1;
        }


        public void PutItem(object Obj, int Index)
        {
            List<List<object>>? matrix;
            int numColumns;
            if ((matrix = m_Matrix) == null || matrix!.Count == 0 || Index >= m_ColCount)
            {
                numColumns = Index + 1;
                if (numColumns > 0)
                {
                    CreateArray(1, numColumns, false);
                }
            }
            m_Matrix![0][Index] = Obj;
            m_AllocType = AllocationType.VECTOR;
            m_DataType = dtDataTypeConstants.dtDataTypeObject;
        }

        //For a Scaler

        public void Get(ref string Item)
        {
            // Null and empty text both give "". Any other scalar is read through its ToString, so
            // an int 42 yields "42".
            if (m_Item != null && !string.IsNullOrEmpty(m_Item.ToString()))
            {
                Item = m_Item.ToString();
            }
            else
            {
                Item = "";
            }
        }


        public unsafe void Get(double* Item)
        {
            // ChangeTheType converts or parses m_Item. When it returns null, as for non-numeric
            // text, *Item keeps the value the caller put there.
            object obj = ChangeTheType(m_Item, typeof(double));
            if (obj != null)
            {
                *Item = (double)obj!;
            }
        }


        /// <summary>
        /// Same conversion and null rule as Get(double*).
        /// </summary>
        public unsafe void GetValue(double* Item)
        {
            object obj = ChangeTheType(m_Item, typeof(double));
            if (obj != null)
            {
                *Item = (double)obj!;
            }
        }


        public unsafe void Get(float* Item)
        {
            object obj = ChangeTheType(m_Item, typeof(float));
            if (obj != null)
            {
                *Item = (float)obj!;
            }
        }


        public unsafe void GetValue(float* Item)
        {
            object obj = ChangeTheType(m_Item, typeof(float));
            if (obj != null)
            {
                *Item = (float)obj!;
            }
        }


        public unsafe void Get(long* Item)
        {
            // An int or byte scalar is widened by Convert.ChangeType, and a string scalar is
            // parsed as ChangeTheType describes.
            object obj = ChangeTheType(m_Item, typeof(long));
            if (obj != null)
            {
                *Item = (long)obj!;
            }
        }


        public unsafe void Get(int* Item)
        {
            object obj = ChangeTheType(m_Item, typeof(int));
            if (obj != null)
            {
                *Item = (int)obj!;
            }
        }


        public unsafe void Get(byte* Item)
        {
            // A value outside the byte range, such as int 300, makes Convert.ChangeType throw
            // OverflowException instead of returning null.
            object obj = ChangeTheType(m_Item, typeof(byte));
            if (obj != null)
            {
                *Item = (byte)obj!;
            }
        }


        public void Get(ref object Item)
        {
            // Returns the stored reference whatever the alloc type, so on a vector or grid this is
            // the last scalar stored, not cell data.
            Item = m_Item;
        }

        public void GetItem(ref string Item, int Row, int Col)
        {
            // Negative indexes return without touching Item. Indexes past the grid go to
            // Module1._CxxThrowException instead.
            if (Row >= 0 && Col >= 0)
            {
                if (m_Matrix != null && Col < m_ColCount && Row < m_Matrix!.Count)
                {
                    List<object> list = m_Matrix[Row];
                    // A null cell reads as an empty string, as in the vector string read.
                    Item = list[Col]?.ToString() ?? "";
                }
                else
                {
                    Module1._CxxThrowException(0, 0);
                }
            }
        }


        public unsafe void GetItem(float* Item, int Row, int Col)
        {
            if (Row >= 0 && Col >= 0)
            {
                if (m_Matrix != null && Col < m_ColCount && Row < m_Matrix!.Count)
                {
                    List<object> list = m_Matrix[Row];
                    // A null cell, or one that can't be converted, leaves *Item unchanged.
                    object obj = ChangeTheType(list[Col], typeof(float));
                    if (obj != null)
                    {
                        *Item = (float)obj!;
                    }
                }
                else
                {
                    Module1._CxxThrowException(0, 0);
                }
            }
        }


        public unsafe void GetItem(int* Item, int Row, int Col)
        {
            if (Row >= 0 && Col >= 0)
            {
                if (m_Matrix != null && Col < m_ColCount && Row < m_Matrix!.Count)
                {
                    List<object> list = m_Matrix[Row];
                    object obj = ChangeTheType(list[Col], typeof(int));
                    if (obj != null)
                    {
                        *Item = (int)obj!;
                    }
                }
                else
                {
                    Module1._CxxThrowException(0, 0);
                }
            }
        }


        public unsafe void GetItem(byte* Item, int Row, int Col)
        {
            if (Row >= 0 && Col >= 0)
            {
                if (m_Matrix != null && Col < m_ColCount && Row < m_Matrix!.Count)
                {
                    object obj = m_Matrix[Row][Col];
                    obj = ChangeTheType(obj, typeof(byte));
                    if (obj != null)
                    {
                        *Item = (byte)obj!;
                    }
                }
                else
                {
                    Module1._CxxThrowException(0, 0);
                }
            }
        }


        public void GetItem(ref object Item, int Row, int Col)
        {
            if (Row >= 0 && Col >= 0)
            {
                List<List<object>>? matrix = m_Matrix;
                if (matrix != null && Col < m_ColCount)
                {
                    int rowCount = matrix!.Count;
                }
                // This overload reads the cell by plain List indexing. An index past the grid
                // throws ArgumentOutOfRangeException, and a missing grid throws
                // NullReferenceException, instead of reaching the exception call that the typed
                // reads use.
                List<object> list = m_Matrix![Row];
                Item = list[Col];
            }
        }

        public void GetItem(ref string Item, int Index)
        {
            List<List<object>>? matrix;
            // Returns "" unless there is exactly one row and Index falls inside it, so on a
            // multi-row grid this gives "" even for a valid column.
            if ((matrix = m_Matrix) != null && matrix!.Count == 1 && Index < m_Matrix![0].Count)
            {
                object item = m_Matrix[0][Index];
                if (item != null && !string.IsNullOrEmpty(item.ToString()))
                {
                    Item = item.ToString();
                }
                else
                {
                    Item = "";
                }
            }
            else
            {
                Item = "";
            }
        }


        public unsafe void GetItem(float* Item, int Index)
        {
            List<List<object>>? matrix;
            if ((matrix = m_Matrix) != null && matrix!.Count == 1)
            {
                _ = m_Matrix[0].Count;
            }
            // The numeric vector reads take row 0 whatever the row count, so on a grid they read
            // its first row. A missing grid or an index past the row throws from the List access.
            List<object> list = m_Matrix![0];
            object obj = ChangeTheType(list[Index], typeof(float));
            if (obj != null)
            {
                *Item = (float)obj!;
            }
        }


        /// <summary>
        /// Behaves exactly like GetItem(float*, int).
        /// </summary>
        public unsafe void GetItemValue(float* Item, int Index)
        {
            List<List<object>>? matrix;
            if ((matrix = m_Matrix) != null && matrix!.Count == 1)
            {
                _ = m_Matrix[0].Count;
            }
            List<object> list = m_Matrix![0];
            object obj = ChangeTheType(list[Index], typeof(float));
            if (obj != null)
            {
                *Item = (float)obj!;
            }
        }


        public unsafe void GetItem(long* Item, int Index)
        {
            List<List<object>>? matrix;
            if ((matrix = m_Matrix) != null && matrix!.Count == 1)
            {
                _ = m_Matrix[0].Count;
            }
            List<object> list = m_Matrix![0];
            object obj = ChangeTheType(list[Index], typeof(long));
            if (obj != null)
            {
                *Item = (long)obj!;
            }
        }


        public unsafe void GetItem(int* Item, int Index)
        {
            List<List<object>>? matrix;
            if ((matrix = m_Matrix) != null && matrix!.Count == 1)
            {
                _ = m_Matrix[0].Count;
            }
            List<object> list = m_Matrix![0];
            object obj = ChangeTheType(list[Index], typeof(int));
            if (obj != null)
            {
                *Item = (int)obj!;
            }
        }


        public unsafe void GetItem(byte* Item, int Index)
        {
            List<List<object>>? matrix;
            if ((matrix = m_Matrix) != null && matrix.Count == 1)
            {
                _ = m_Matrix[0].Count;
            }
            object obj = m_Matrix![0][Index];
            obj = ChangeTheType(obj, typeof(byte));
            if (obj != null)
            {
                *Item = (byte)obj!;
            }
        }


        public unsafe void GetItemValue(byte* Item, int Index)
        {
            // Reads row 0 directly, with no check of the row count.
            object obj = m_Matrix![0][Index];
            obj = ChangeTheType(obj, typeof(byte));
            if (obj != null)
            {
                *Item = (byte)obj!;
            }
        }


        public void GetItem(ref object Item, int Index)
        {
            List<List<object>>? matrix;
            if ((matrix = m_Matrix) != null && matrix.Count == 1)
            {
                _ = m_Matrix[0].Count;
            }
            List<object> list = m_Matrix![0];
            // Returns the cell reference itself, which is null for a cell padded in by CreateArray
            // and never written.
            Item = list[Index];
        }


        //For Grid

        //For Columns not including Index

        //Returns the number of columns in the array
        public int GetColCount()
        {
            // Not tied to the alloc type: after Put on an object that held a grid, this still
            // reports the grid's width.
            return m_ColCount;
        }


        //For Rows not including Index

        //Returns the number of rows in the array
        public int GetRowCount()
        {
            // Counts rows in m_Matrix. The count is 0 when no grid was ever created or after
            // GridClear, and a vector counts as one row.
            List<List<object>>? matrix = m_Matrix;
            if (matrix != null)
            {
                int matrix2 = matrix!.Count;

                return matrix2;
            }

            return 0;
        }

        //For Rows and columns
        //Returns the number of rows or columns in the array depending on allocationtype
        public int GetRowBound()
        {
            int result = 0;
            // A vector's bound is its length and a grid's is its row count; NONE and SCALER give
            // 0. A 3×4 grid returns 3, and a 5-cell vector returns 5.
            switch (m_AllocType)
            {
                case AllocationType.VECTOR:
                    result = m_ColCount;
                    break;
                case AllocationType.MATRIX:
                    result = GetRowCount();
                    break;
            }

            return result;
        }

        public bool IsNumeric(string Str)
        {
            bool result = false;
            if (Str != null)
            {
                // Leading and trailing whitespace is ignored, so " 12 " counts as numeric. The
                // double test uses the current culture, so "1.5" and "1e3" pass as well.
                Str = Str.Trim();
                if (int.TryParse(Str!, out var _) || double.TryParse(Str, out var _))
                {
                    result = true;
                }
            }

            return result;
        }


        //For Grids or Vectors

        //Creates a grid
        public void CreateArray(int NumRows, int NumCols, [MarshalAs(UnmanagedType.U1)] bool Clear)
        {
            // Zero or negative rows or columns make the whole call a no-op, including the clear.
            if (NumRows > 0 && NumCols > 0)
            {
                if (Clear)
                {
                    // GridClear empties the existing rows, so with Clear set the result is a fresh
                    // NumRows × NumCols grid of nulls.
                    GridClear();
                }
                if (m_Matrix == null)
                {
                    m_Matrix = new List<List<object>>(0);
                }
                // Rows are only ever appended, never removed, so asking for fewer rows than exist
                // keeps the extra ones.
                if (NumRows > m_Matrix.Count)
                {
                    do
                    {
                        m_Matrix.Add(null!);
                    }
                    while (NumRows > m_Matrix.Count);
                }
                for (int i = 0; i < m_Matrix.Count; i++)
                {
                    // The rows appended above are null and become lists of NumCols nulls here.
                    if (m_Matrix[i] == null)
                    {
                        List<object> newRow = new List<object>(NumCols);
                        if (NumCols > newRow.Count)
                        {
                            do
                            {
                                newRow.Add(null!);
                            }
                            while (NumCols > newRow.Count);
                        }
                        m_Matrix[i] = newRow;
                        m_ColCount = newRow.Count;
                        continue;
                    }
                    List<object> row = m_Matrix[i];
                    if (row == null)
                    {
                        row = new List<object>(NumCols);
                    }
                    // Existing rows are padded on the right up to NumCols and never shortened, so
                    // their cells are kept.
                    if (NumCols > row.Count)
                    {
                        do
                        {
                            row.Add(null!);
                        }
                        while (NumCols > row.Count);
                    }
                    // m_ColCount ends as the length of the last row, so when rows differ in length
                    // it reflects only that row.
                    m_ColCount = row.Count;
                }
            }
        }

        //For Vectors

        //Creates a vector
        public void CreateArray(int Size, [MarshalAs(UnmanagedType.U1)] bool Clear)
        {
            // Builds a one-row shape without changing m_AllocType; only PutItem sets VECTOR.
            if (Size > 0)
            {
                CreateArray(1, Size, Clear);
            }
        }

        public void CreateArray(int Rows, int Cols)
        {
            // Unlike the three-argument form, this one always clears first.
            CreateArray(Rows, Cols, Clear: true);
        }

        public void CreateArray(int Size)
        {
            if (Size > 0)
            {
                // Delegates to the clearing two-argument form, so any existing grid is emptied
                // first.
                CreateArray(1, Size);
            }
        }

        public void GridClear()
        {
            // Resets the width to 0 and empties every row list, then the outer list. m_Matrix
            // stays a non-null empty list, and m_AllocType is left as it was.
            m_ColCount = 0;
            var matrix = m_Matrix;
            if (matrix is not null)
            {
                for (var i = 0; i < matrix!.Count; i++)
                {
                    var GridItems = m_Matrix![i];
                    if (GridItems != null)
                    {
                        GridItems!.Clear();
                    }
                }
                matrix!.Clear();
            }
        }


        //Support

        //Function to change the type of a scaler item to the request type
        //Returns Nothing if the change can't be made.
        public object? ChangeTheType(object Obj, Type RequestedType)
        {
            // A null input gives null for any requested type.
            if (Obj == null)
            {
                return null!;
            }
            // An exact type match returns the same object, so a float cell read as float is never
            // converted.
            if (Obj!.GetType() == RequestedType)
            {
                return Obj;
            }
            // Text gets special handling: it is parsed as a number only after IsNumeric accepts
            // it, and bool has its own rules. Other sources go straight to Convert.ChangeType at
            // the end.
            if (object.ReferenceEquals(Obj.GetType(), typeof(string)))
            {
                if (object.ReferenceEquals(RequestedType, typeof(object)))
                {
                    Obj = Convert.ChangeType(Obj, RequestedType);
                    return Obj;
                }
                // This test catches requests for a non-numeric type; numeric requests skip to the
                // parsing below.
                if (!object.ReferenceEquals(RequestedType, typeof(float)) && !object.ReferenceEquals(RequestedType, typeof(double)) && !object.ReferenceEquals(RequestedType, typeof(short)) && !object.ReferenceEquals(RequestedType, typeof(int)) && !object.ReferenceEquals(RequestedType, typeof(long)) && !object.ReferenceEquals(RequestedType, typeof(ushort)) && !object.ReferenceEquals(RequestedType, typeof(uint)) && !object.ReferenceEquals(RequestedType, typeof(ulong)) && !object.ReferenceEquals(RequestedType, typeof(decimal)) && !object.ReferenceEquals(RequestedType, typeof(byte)) && !object.ReferenceEquals(RequestedType, typeof(int)))
                {
                    if (object.ReferenceEquals(RequestedType, typeof(bool)))
                    {
                        // Empty text reads as false.
                        if (string.IsNullOrEmpty(Obj.ToString()))
                        {
                            Obj = Convert.ChangeType(false, RequestedType);
                            return Obj;
                        }
                        // bool.TryParse accepts "true" and "false" in any letter case.
                        if (bool.TryParse(Obj.ToString(), out var bValue))
                        {
                            Obj = Convert.ChangeType(bValue, RequestedType);
                            return Obj;
                        }
                        if (IsNumeric(Obj.ToString()))
                        {
                            // Numeric text is true only when its integer value is above 0: "3"
                            // gives true, while "0" and "-2" give false.
                            if (Convert.ToInt32(Obj.ToString()) > 0)
                            {
                                Obj = Convert.ChangeType(value: true, RequestedType);
                                return Obj;
                            }
                            Obj = Convert.ChangeType(value: false, RequestedType);
                            return Obj;
                        }
                        // Any other text, such as "yes", reads as false.
                        Obj = Convert.ChangeType(value: false, RequestedType);
                        return Obj;
                    }
                    // Text requested as any other non-numeric type, such as char or DateTime,
                    // gives null.
                    Obj = null!;
                    return Obj;
                }
                if (string.IsNullOrEmpty(Obj.ToString()))
                {
                    // Empty text converts to zero of the requested type, such as 0f for float, so
                    // an empty-string cell read as a number gives 0 rather than null.
                    Obj = Convert.ChangeType(0, RequestedType);
                    return Obj;
                }
                if (IsNumeric(Obj.ToString()))
                {
                    try
                    {
                        // Convert.ChangeType parses with the current culture, so "42" requested as
                        // int gives 42. An OverflowException, as for "300" requested as byte, is
                        // not caught here.
                        Obj = Convert.ChangeType(Obj, RequestedType);
                    }
                    catch (FormatException)
                    {
                        // Text the requested type cannot parse, such as a decimal read as an
                        // integer, gives null.
                        Obj = null!;
                    }
                    return Obj;
                }
                // Text that isn't numeric at all, such as "abc", skips conversion and gives null.
                Obj = null!;
                return Obj;
            }
            // Non-text sources go through IConvertible: int 5 requested as double gives 5.0, and
            // bool true requested as long gives 1. When no conversion exists, Convert.ChangeType
            // throws and the exception reaches the caller.
            Obj = Convert.ChangeType(Obj, RequestedType);
            return Obj;
        }
    }
    /// <summary>
    /// This type adds only string, long and int assignment to Matrix; the copy constructor takes a
    /// CLordelinDtData and passes it to Matrix's copy constructor.
    /// </summary>
    public class CLordelinDtData : Matrix
    {
        /// <summary>
        /// Each constructor only forwards to the matching Matrix constructor.
        /// </summary>
        public unsafe CLordelinDtData(LordelinDtSystemTime* Value) : base(Value)
        {
        }

        public CLordelinDtData(string Value) : base(Value)
        {
        }

        public unsafe CLordelinDtData(char* Value) : base(Value)
        {
        }

        public CLordelinDtData(float Value) : base(Value)
        {
        }

        public CLordelinDtData(int Value) : base(Value)
        {
        }

        public CLordelinDtData(byte Value) : base(Value)
        {
        }

        public CLordelinDtData(object Value) : base(Value)
        {
        }

        /// <summary>
        /// Goes through Matrix's copy constructor and therefore through Copy, so the new instance
        /// gets its own row lists.
        /// </summary>
        public CLordelinDtData(CLordelinDtData rhs) : base(rhs)
        {
        }

        public CLordelinDtData() : base()
        {
        }

        /// <summary>
        /// Sets the same three fields that Put(string) would, then gives a a fresh copy of this
        /// instance.
        /// </summary>
        public void op_Assign(ref CLordelinDtData a, string rhs)
        {
            m_Item = rhs;
            m_AllocType = AllocationType.SCALER;
            m_DataType = dtDataTypeConstants.dtDataTypeString;
            a = new CLordelinDtData(this);
        }

        public void op_Assign(ref CLordelinDtData a, long rhs)
        {
            // Tags the value I8, and the copy given to a carries the boxed long.
            Put(rhs);
            a = new CLordelinDtData(this);
        }

        public void op_Assign(ref CLordelinDtData a, int rhs)
        {
            Put(rhs);
            a = new CLordelinDtData(this);
        }

        public void op_Assign(ref CLordelinDtData a, CLordelinDtData rhs)
        {
            // Copy takes the CLordelinDtData as a Matrix. Afterwards a is a separate instance with
            // its own row lists and shared cell objects.
            Copy(rhs);
            a = new CLordelinDtData(this);
        }

    }

}
