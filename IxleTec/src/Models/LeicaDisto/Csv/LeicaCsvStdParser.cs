/*
 * Reads a Leica export in CSV form row by row and fills a LeicaCsvMeasure. Rows are counted from
 * 1: fixed header rows give the serial, date and time, file path parts, device position and
 * reference position, and every row from 27 on adds one measured point in file order. Column
 * constants are also 1-based, so each lookup subtracts 1. Any cell mentioning an error aborts the
 * whole parse with an exception.
 */
using System.Collections.Generic;
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.Csv
{
    public class LeicaCsvStdParser : ILeicaCsvParser
    {
        private const int DISTO_POS_ROW = 19;
        private const int DISTO_POS_E_COL = 3;
        private const int DISTO_POS_N_COL = 4;
        private const int DISTO_POS_H_COL = 5;

        private const int SERIAL_ROW = 2;
        private const int SERIAL_COL = 3;
        
        private const int DATE_TIME_ROW = 11;
        private const int DATE_COL = 2;
        private const int TIME_COL = 3;

        private const int PATH_INFO_ROW = 15;
        private const int FILE_NAME_COL = 3;
        private const int FILE_TAG_COL = 4;
        private const int FLDR_NAME_COL = 2;        

        private const int REF_POS_ROW = 23;
        private const int REF_POS_E_COL = 3;
        private const int REF_POS_N_COL = 4;
        private const int REF_POS_H_COL = 5;

        /// <summary>
        /// Every row at or after this index is read as a measurement, including every later row in
        /// the file.
        /// </summary>
        private const int MEAS_START_ROW = 27;

        // measurements start at other end of points row
        private const int MEAS_E_COL = 4;
        private const int MEAS_N_COL = 5;
        private const int MEAS_H_COL = 6;

        private string _csv;

        public LeicaCsvStdParser(string csv)
        {
            _csv = csv;
        }

        public LeicaCsvMeasure CreateMeasure()
        {
            string csvSource = _csv;
            int rowIndex = 0;

            LeicaCsvMeasure leicaMeasure = new LeicaCsvMeasure();

            Com.StellmanGreene.CSVReader.CSVReader csv = new Com.StellmanGreene.CSVReader.CSVReader(csvSource);

            // The counter is raised before the first read so the first row is numbered 1, matching
            // the row constants.
            rowIndex++;

            var row = csv.ReadRow();
            while (row != null)
            {
                // ParseRow's return value is ignored; it changes leicaMeasure in place.
                ParseRow(rowIndex, row, leicaMeasure);
                row = csv.ReadRow();
                rowIndex++;
            }

            return leicaMeasure;
        }

        private LeicaCsvMeasure ParseRow(int rowIndex, List<object> row, LeicaCsvMeasure measure)
        {
            // Checked before the row type is considered, so an error cell in a header row also
            // stops parsing.
            CheckForError(row);

            if (rowIndex >= MEAS_START_ROW)
            {
                return ParseMeasureRow(row, measure);
            }
            else
            {
                // Header rows not named here, such as row 1, are skipped without reading.
                switch (rowIndex)
                {
                    case DATE_TIME_ROW:
                        return ParseDateTimeRow(row, measure);
                    case DISTO_POS_ROW:
                        return ParseDistoPositionRow(row, measure);
                    case PATH_INFO_ROW:
                        return ParsePathInfoRow(row, measure);
                    case REF_POS_ROW:
                        return ParseReferencePositionRow(row, measure);
                    case SERIAL_ROW:
                        return ParseSerialRow(row, measure);
                    default:
                        return measure;
                }

                
            }
            
        }

        private void CheckForError(List<object> row)
        {
            for (int i = 0; i < row.Count; i++)
            {
                // The text is lowered first, so a cell holding Error or ERROR also throws, as does
                // any longer text containing the word.
                if (row[i].ToString().ToLower().Contains("error"))
                {
                    throw new System.Exception("The Leica 3D Disto recorded an error during the measure. Re-measure is required.");
                }
            }
        }


        private LeicaCsvMeasure ParsePathInfoRow(List<object> row, LeicaCsvMeasure measure)
        {
            // i is a 1-based column number compared with the column constants; if the row is
            // shorter than a column, that property is left unset. Each cast requires the cell to
            // be a string.
            for (int i = 1; i <= row.Count; i++)
            {
                if ( i == FILE_NAME_COL )
                {
                    measure.FileName = (string) row[i - 1];
                }
                else if ( i == FILE_TAG_COL )
                {
                    measure.FileTag = (string) row[i - 1];
                }
                else if ( i == FLDR_NAME_COL )
                {
                    measure.FolderName = (string) row[i - 1];
                }
            }

            return measure;
        }

        private LeicaCsvMeasure ParseDateTimeRow(List<object> row, LeicaCsvMeasure measure)
        {
            string date = "";
            string time = "";
            for (int i = 1; i <= row.Count; i++)
            {
                if ( i == DATE_COL )
                {
                    date = (string)row[i - 1];
                }
                else if ( i == TIME_COL )
                {
                    time = (string)row[i - 1];
                }
            }

            // Date and time are joined with a space and parsed by Convert.ToDateTime using the
            // current culture; a missing cell leaves its part empty, and text that cannot be
            // parsed throws FormatException.
            string dateTime = date + " " + time;

            measure.DateTime = System.Convert.ToDateTime(dateTime);
            return measure;
        }

        private LeicaCsvMeasure ParseSerialRow(List<object> row, LeicaCsvMeasure measure)
        {
            // Indexes the cell directly, so a serial row with fewer than three cells throws
            // ArgumentOutOfRangeException.
            measure.DistoSerial = System.Convert.ToString(row[SERIAL_COL - 1]);
            return measure;
        }

        private LeicaCsvMeasure ParseReferencePositionRow(List<object> row, LeicaCsvMeasure measure)
        {
            int eastCol = REF_POS_E_COL;
            int northCol = REF_POS_N_COL;
            int heightCol = REF_POS_H_COL;            
            measure.Reference = ParsePointRow(row, eastCol, northCol, heightCol);
            return measure;

        }

        private LeicaCsvMeasure ParseDistoPositionRow(List<object> row, LeicaCsvMeasure measure)
        {
            int eastCol = DISTO_POS_E_COL;
            int northCol = DISTO_POS_N_COL;
            int heightCol = DISTO_POS_H_COL;
            measure.DistoPosition = ParsePointRow(row, eastCol, northCol, heightCol);
            return measure;
        }

        private LeicaCsvMeasure ParseMeasureRow(List<object> row, LeicaCsvMeasure measure)
        {
            // Measurement rows read columns 4 to 6, one to the right of the position rows' 3 to 5.
            int eastCol = MEAS_E_COL;
            int northCol = MEAS_N_COL;
            int heightCol = MEAS_H_COL;            
            LeicaCsvPoint point = ParsePointRow(row, eastCol, northCol, heightCol);
            // Adding in file order matters: LeicaCsvMeasure takes its origin from the first point
            // and its rotation from the last.
            measure.AddLeicaPoint(point);
            return measure;
        }

        private LeicaCsvPoint ParsePointRow(List<object> row, int eastCol, int northCol, int heightCol)
        {
            double easting = System.Convert.ToDouble(row[eastCol - 1]);
            double northing = System.Convert.ToDouble(row[northCol - 1]);
            double height = System.Convert.ToDouble(row[heightCol - 1]);
            return new LeicaCsvPoint(easting, northing, height);
        }
    }

    
}
