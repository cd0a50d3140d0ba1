using System;
using System.Collections.Generic;
using System.Linq;

namespace ExcelDataDigger.Schemas
{
    /// <summary>
    /// Holds at most one fact, which is always at index 0, followed by any number of dimensions in
    /// insertion order.
    /// </summary>
    public class DataSettings
    {
        public DataSettings()
        {
            this.Areas = new List<DataArea>();
        }

        #region Operations over Areas

        public void RemoveArea(int index)
        {
            // Removing index 0 drops the fact, and after that HasFact returns false.
            Areas.RemoveAt(index);
        }

        /// <summary>
        /// Replaces in place so positions stay the same. Putting a dimension at 0 removes the fact,
        /// and putting a fact at any other index breaks the index-0 rule.
        /// </summary>
        public void UpdateArea(int index, DataArea i)
        {
            Areas.RemoveAt(index);
            Areas.Insert(index, i);
        }

        public bool HasFact()
        {
            // We store fact always as first item in the list.
            // Maybe it is not an intuitive design, but it is not a problem.
            return this.Areas.Count >= 1 && this.Areas[0].DataAreaType == DataAreaType.Fact;
        }

        public Fact GetFact()
        {
            if (!HasFact())
            {
                return null;
            }
            // The cast succeeds for any area whose type is Fact, because only the Fact constructor
            // sets that type.
            return (Fact)this.Areas[0];
        }

        public void SetFact(Fact fact)
        {
            // Replaces the existing fact rather than inserting a second one, so index 0 stays the
            // only fact.
            if (HasFact())
            {
                this.Areas.RemoveAt(0);
            }

            //Fact always can be only first item in collection.
            this.Areas.Insert(0, fact);

        }

        public void AddDimension(Dimension d)
        {
            this.Areas.Add(d);
        }

        public List<DataArea> GetDimensions()
        {
            // Filters by type rather than skipping index 0, so it is right whether or not a fact
            // is present.
            return this.Areas.Where(d => d.DataAreaType == DataAreaType.Dimension).ToList();
        }

        public DataArea FindAreaByAddress(int row, int column)
        {
            // When areas overlap, the first match wins, and that is the fact if one exists.
            // Returns null if no area matches.
            return this.Areas.FirstOrDefault( i => i.Contain(row,column) );
        }

        #endregion

        // Areas could be Fact and Dimesions. Store it here as one list.
        // When  we parse them, we divide them into 2 groups
        public List<DataArea> Areas { get; set; }
    }
}
