/*
 * Builds XlsxTableSet tables column by column. The first optional part is a set of ready-made
 * header columns. Next comes an ID column numbered 1 to count, and then one column per condition
 * set. Each condition column is made by an XlsxTableSetColumnFactory that receives this instance's
 * two callbacks. Columns are registered in the order they are added. A condition set without a
 * Name gets its header from the last ID of its path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.Xlsx;

namespace BRIVIRIO.Repository
{
    public class XlsxTableSetFactory
    {
        /// <summary>
        /// This callback and the default-value callback below are handed as they are to each new
        /// column factory; this class never calls them itself.
        /// </summary>
        Func<string, object> CallbackValue { get; set; }

        Func<string, object> CallbackDefaultValue { get; set; }

        public XlsxTableSetFactory(Func<string,object> callbackValue, Func<string, object> callbackDefaultValue)
        {
            this.CallbackValue = callbackValue;
            this.CallbackDefaultValue = callbackDefaultValue;
        }

        public XlsxTableSet Create(string idName, int count, params XlsxTableSetColumnConditionSet[] conditionSets)
        {
            var tableSet = new XlsxTableSet();

            // The ID column holds the numbers 1 to count, so count also sets how many rows the
            // condition columns are given.
            var idCells = this.GetCountCells(count);

            System.Console.WriteLine(idCells.Count());

            //IDを登録する。
            tableSet.Register(idName, idCells);

            //条件を登録する。
            var factory = new XlsxTableSetColumnFactory(this.CallbackValue, this.CallbackDefaultValue);
            foreach (XlsxTableSetColumnConditionSet conditionSet in conditionSets)
            {
                // An empty Name counts as missing. For example, a path whose last ID is
                // "output_mode" gets the header "OUTPUT MODE".
                var headerText = !string.IsNullOrEmpty(conditionSet.Name) ? conditionSet.Name : BRIVIRIOAsidePath.LastID(conditionSet.Path).ToUpper().Replace("_"," ");

                var column = factory.Create(headerText,conditionSet,count);
                tableSet.Register(column.HeaderText, column.Cells);
            }

            return tableSet;
        }

        /// <summary>
        /// The offsets list is read by position, offsets[i] for the i-th condition set. It must
        /// have at least as many entries as there are condition sets, or the list indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public XlsxTableSet CreateRowHeaderColumns(XlsxTableSetColumn[] headerColumns, string idName,int count,List<int> offsets,params XlsxTableSetColumnConditionSet[] conditionSets)
        {
            var tableSet = new XlsxTableSet();

            //ID
            this.SetHeaderColumnsXlsxTableSet(tableSet, headerColumns);
            //ID
            this.SetHeader(tableSet,idName, count);
            //条件
            this.SetConditionsSet(tableSet, count, offsets,conditionSets);

            return tableSet;
        }

        /// <summary>
        /// Passes null offsets to SetConditionsSet, so every condition column gets offset 0.
        /// </summary>
        public XlsxTableSet CreateRowHeaderColumns(XlsxTableSetColumn[] headerColumns, string idName, int count, params XlsxTableSetColumnConditionSet[] conditionSets)
        {
            var tableSet = new XlsxTableSet();

            //ID
            this.SetHeaderColumnsXlsxTableSet(tableSet, headerColumns);
            //ID
            this.SetHeader(tableSet, idName, count);
            //条件
            this.SetConditionsSet(tableSet, count, null, conditionSets);

            return tableSet;
        }

        /// <summary>
        /// Builds a table with no ID column and no count, using the column factory overload that
        /// takes neither.
        /// </summary>
        public XlsxTableSet CreateNonHeaderRow(params XlsxTableSetColumnConditionSet[] conditionSets)
        {
            var tableSet = new XlsxTableSet();

            //条件を登録する。
            var factory = new XlsxTableSetColumnFactory(this.CallbackValue, this.CallbackDefaultValue);
            foreach (XlsxTableSetColumnConditionSet conditionSet in conditionSets)
            {
                var headerText = !string.IsNullOrEmpty(conditionSet.Name) ? conditionSet.Name : BRIVIRIOAsidePath.LastID(conditionSet.Path).ToUpper().Replace("_", " ");

                var column = factory.Create(headerText, conditionSet);
                tableSet.Register(column.HeaderText, column.Cells);
            }


            return tableSet;
        }

        private void SetHeaderColumnsXlsxTableSet(XlsxTableSet tableSet, XlsxTableSetColumn[] headerColumns)
        {
            //ID
            foreach (var xlsxTableSetColumn in headerColumns)
            {
                // Count() walks the whole cell sequence just to print its length before the column
                // is registered.
                System.Console.WriteLine(xlsxTableSetColumn.Cells.Count());
                tableSet.Register(xlsxTableSetColumn.HeaderText, xlsxTableSetColumn.Cells);
            }
        }

        private void SetHeader(XlsxTableSet tableSet,string idName,int count)
        {
            var idCells = this.GetCountCells(count);

            //IDを登録する。
            tableSet.Register(idName, idCells);
        }

        private void SetConditionsSet(XlsxTableSet tableSet, int count, List<int> offsets,params XlsxTableSetColumnConditionSet[] conditionSets)
        {
            //条件を登録する。
            var factory = new XlsxTableSetColumnFactory(this.CallbackValue, this.CallbackDefaultValue);

            // index follows the position of each condition set so that it lines up with the entry
            // at the same position in offsets.
            int index = 0;
            foreach (XlsxTableSetColumnConditionSet conditionSet in conditionSets)
            {
                var headerText = !string.IsNullOrEmpty(conditionSet.Name) ? conditionSet.Name : BRIVIRIOAsidePath.LastID(conditionSet.Path).ToUpper().Replace("_", " ");
                // Stays 0 when no offsets list is given.
                var value = 0;
                if (offsets!=null)
                {
                    value = offsets[index];
                }
                var column = factory.Create(headerText, conditionSet, count, value);
                tableSet.Register(column.HeaderText, column.Cells);

                index++;
            }
        }

        /// <summary>
        /// For count 3 this gives cells holding 1, 2 and 3. A count of 0 gives no cells, and a
        /// negative count makes Enumerable.Range throw. ToList builds the cells once, so printing
        /// the count and registering the column use the same cell objects.
        /// </summary>
        private IEnumerable<XlsxSheetCell> GetCountCells(int count)
        {
            return Enumerable.Range(1, count).Select(s=> {
                return new XlsxSheetCell
                {
                    Value = s
                };
            }).ToList();
        }
    }
}
