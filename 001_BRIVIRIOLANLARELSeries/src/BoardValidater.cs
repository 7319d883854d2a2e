/*
 * Reads the board-type codes stored for a unit and answers whether a slot holds a board of a given
 * kind. Each predicate uses the first unit ID only. Most predicates first map a channel number to
 * a board number through BoadMath.GetBoardNumber. They then read the value at index 0 from the
 * input-board or output-board query and compare its integer code with a fixed set of codes.
 * HasOutputChannel combines the output predicates, together with the channel's position within its
 * group of four, to decide whether that channel exists.
 */
using System.Linq;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class BoardValidater
    {
        /// <summary>
        /// Only the first element is ever read, so every answer describes one unit; an empty list
        /// makes First throw.
        /// </summary>
        List<MultiDisplayUnitID> UnitIDs { get; set; }
        ProductModelSettingQueryCreator QueryCreator { get; set; }

        public BoardValidater(List<MultiDisplayUnitID> unitIDs, ProductModelSettingQueryCreator queryCreator)
        {
            UnitIDs = unitIDs;
            QueryCreator = queryCreator;
        }

        public bool HasInputSlotBoard(int number)
        {
            var query = QueryCreator.GetQuery("BOARD,INPUT_BOARD");
            var board = BoadMath.GetBoardNumber(number);
            var value = query.GetValue(UnitIDs.First(), board, 0);
            // Zero is the only code treated as an empty slot; any other code counts as a fitted
            // board.
            return (int)value != 0;
        }

        public bool HasOutputSlotBoard(int number)
        {
            var query = QueryCreator.GetQuery("BOARD,OUTPUT_BOARD");
            var board = BoadMath.GetBoardNumber(number);
            var value = query.GetValue(UnitIDs.First(), board, 0);
            return (int)value != 0;
        }

        public bool HasSDISlotBoard(int number)
        {
            var query = QueryCreator.GetQuery("BOARD,INPUT_BOARD");
            var board = BoadMath.GetBoardNumber(number);
            var value = query.GetValue(UnitIDs.First(), board, 0);
            // Reads the same input-board code as HasInputSlotBoard but accepts only code 4.
            return (int)value == 4;
        }

        public bool HasScanConverterSlotBoard(int number)
        {
            var query = QueryCreator.GetQuery("BOARD,OUTPUT_BOARD");
            var board = BoadMath.GetBoardNumber(number);
            var value = query.GetValue(UnitIDs.First(), board, 0);
            var actual = (int)value;
            // The set contains 4 and 5 plus the three codes Has4KScanConverterSlotBoard accepts,
            // so every board that passes that check also passes this one.
            return actual == 4 || actual == 5 || actual == 104 || actual == 105 || actual == 106;
        }

        /// <summary>
        /// Skips BoadMath.GetBoardNumber, so the caller must pass a board number rather than a
        /// channel number.
        /// </summary>
        public bool Has2CHScanConverterSlotBoardFromBoardNumber(int boardNumber)
        {
            var query = QueryCreator.GetQuery("BOARD,OUTPUT_BOARD");
            var value = query.GetValue(UnitIDs.First(), boardNumber, 0);
            return (int)value == 104;
        }

        public bool Has4KScanConverterSlotBoard(int number)
        {
            var query = QueryCreator.GetQuery("BOARD,OUTPUT_BOARD");
            var board = BoadMath.GetBoardNumber(number);
            var value = query.GetValue(UnitIDs.First(), board, 0);
            var actual = (int)value;
            // Code 106 is also the only code HasMultiWindowSlotBoard accepts, so a board with that
            // code passes both checks.
            return actual == 104 || actual == 105 || actual == 106;
        }

        public bool HasMultiWindowSlotBoard(int number)
        {
            var query = QueryCreator.GetQuery("BOARD,OUTPUT_BOARD");
            var board = BoadMath.GetBoardNumber(number);
            var value = query.GetValue(UnitIDs.First(), board, 0);
            return (int)value == 106;
        }

        public bool HasHDMIOrHDBaseTnputBoard(int number)
        {
            var query = QueryCreator.GetQuery("BOARD,INPUT_BOARD");
            var board = BoadMath.GetBoardNumber(number);
            var value = query.GetValue(UnitIDs.First(), board, 0);
            var actual = (int)value;
            // Code 4, which HasSDISlotBoard accepts, is not in this set, so that board does not
            // count here.
            return actual == 1 || actual == 2 || actual == 101 || actual == 102 || actual == 104 || actual == 105;
        }

        /// <summary>
        /// Each check runs its own query, so one call reads the output-board code up to three
        /// times.
        /// </summary>
        public bool HasOutputChannel(int number)
        {
            if (!HasOutputSlotBoard(number))
            {
                return false;
            }
            // Only channels with remainder 1 or 2 after division by 4 stay available on these
            // boards. For example, channel 5 (remainder 1) passes, while 7 (remainder 3) and 8
            // (remainder 0) are rejected.
            if (Has4KScanConverterSlotBoard(number) && (number % 4 == 3 || number % 4 == 0))
            {
                return false;
            }
            // Only remainder 1 survives here. Code 106 also passed the previous check, so for that
            // board this step additionally removes remainder 2; for example, channel 6 is rejected
            // here although channel 5 is kept.
            if (HasMultiWindowSlotBoard(number) && (number % 4 == 2 || number % 4 == 3 || number % 4 == 0))
            {
                return false;
            }
            return true;
        }
    }
}
