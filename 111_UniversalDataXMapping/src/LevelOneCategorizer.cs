/*
 * Assigns each grid record a numeric group category by looking up its Element value, or its
 * Subtype value when Element is empty, in a dictionary supplied by the caller. The grouping engine
 * uses that number both as the group key and for ordering groups.
 */
using System.Collections.Generic;
using Syncfusion.Grouping;

namespace Universal_DataX_Mapping
{
    public class LevelOneCategorizer : IGroupByColumnCategorizer
    {
        private Dictionary<string, int> categoryDict;
        public LevelOneCategorizer(Dictionary<string, int> categoryDict)
        {
            this.categoryDict = categoryDict;
        }
        public int GetCategory(Record record)
        {
            string element = record["Element"].ToString();
            string subType = record["Subtype"].ToString();
            // A non-empty Element decides the category on its own. If Element has no entry, the
            // result is 0 and Subtype is not consulted.
            if (!string.IsNullOrEmpty(element))
            {
                if (categoryDict.ContainsKey(element))
                    return categoryDict[element];
            }
            else if (!string.IsNullOrEmpty(subType))
            {
                if (categoryDict.ContainsKey(subType))
                    return categoryDict[subType];
            }

            // Records with no dictionary match, or with both fields empty, fall into category 0.
            return 0;
        }

        public object GetGroupByCategoryKey(SortColumnDescriptor column, bool isForeignKey, Record record)
        {
            return GetCategory(record);
        }

        /// <summary>
        /// Compares the passed category with the record's own category.
        /// </summary>
        public int CompareCategoryKey(SortColumnDescriptor column, bool isForeignKey, object category, Record record)
        {
            return ((int)category).CompareTo(GetCategory(record));
        }
    }
}
