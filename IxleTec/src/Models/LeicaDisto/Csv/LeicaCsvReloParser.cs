/*
 * Reads a Leica 3D Disto relocation CSV into a LeicaCsvMeasure; LeicaCsvParserFactory hands a file
 * here when its text contains "Secure Location". CreateMeasure reads the rows one at a time,
 * numbering them from 1, and ParseRow dispatches each row by that number. Fixed rows 2, 11, 15, 19
 * and 23 carry the serial, the date and time, the path names, the Disto position and the reference
 * point. From row 27 on, section headers switch the parser between measurement rows and
 * secure-location rows. The measure being built and the section flag are state shared across all
 * rows.
 */
using System;
using System.Collections.Generic;
using Com.StellmanGreene.CSVReader;

namespace IxleTec.Models.LeicaDisto.Csv 
{
    /// <summary>
    /// Represents a parser for the Leica CSV "Relocation" format.
    /// </summary>
    public class LeicaCsvReloParser : ILeicaCsvParser
    {
        /// <summary>
        /// Row and column constants are 1-based; every lookup subtracts 1 to index the zero-based
        /// cell list.
        /// </summary>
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

        private const int MEAS_START_ROW = 27;
        private const int MEAS_E_COL = 4;
        private const int MEAS_N_COL = 5;
        private const int MEAS_H_COL = 6;

        /// <summary>
        /// Secure-location coordinates sit one column to the right of measurement coordinates:
        /// columns 5 to 7 instead of 4 to 6.
        /// </summary>
        private const int SECURE_E_COL = 5;
        private const int SECURE_N_COL = 6;
        private const int SECURE_H_COL = 7;

        private String csv;
        
        private LeicaCsvMeasure measure;
        /// <summary>
        /// True while rows belong to a "Secure Location" section. It carries from row to row until
        /// another header changes it.
        /// </summary>
        private Boolean isMeasuringSecureLocations;

        /// <summary>
        /// Returns an instance of the LeicaCsvReloParser.
        /// </summary> 
        /// <param name="csv">The csv relocation file.</param>
        public LeicaCsvReloParser(String csv)
        {
            this.csv = csv;
            isMeasuringSecureLocations = false;
        }

        /// <summary>
        /// Returns instance of the LeicaCsvMeasure, based on the underlying csv file.
        /// </summary>
        public LeicaCsvMeasure CreateMeasure() 
        {
            // The counter starts at 0 and is incremented before the first ReadRow, so the first
            // row is numbered 1 and matches the 1-based row constants.
            int currentRowIdx = 0;

            measure = new LeicaCsvMeasure();
            
            CSVReader reader = new CSVReader(csv);
            currentRowIdx++;
            List<Object> next = reader.ReadRow();

            // The loop ends when ReadRow returns null at the end of the input.
            while( next != null ) 
            {
                this.ParseRow(currentRowIdx, next);
                next = reader.ReadRow();
                currentRowIdx++;
            }

            return measure;
        }

        private void ParseRow(int rowIndex, List<Object> row)
        {
            // Runs before anything else on every row, so an error cell anywhere, even in the
            // preamble, aborts the whole parse.
            CheckForError(row);
            
            if( rowIndex >= MEAS_START_ROW ) 
            {
                // A header is read from column 2, and only when the row has at least two cells.
                // The new mode already applies when this same row is probed below.
                if( row.Count >= 2 && row[1].ToString() == "Secure Location" ) 
                {
                    this.isMeasuringSecureLocations = true;
                }
                else if( row.Count >= 2 && row[1].ToString() == "Relocation" ) 
                {
                    this.isMeasuringSecureLocations = false;
                }
                else if( row.Count >= 2 && row[1].ToString() == "Measurements" ) 
                {
                    this.isMeasuringSecureLocations = false;
                }

                Boolean isRowAPoint = false;

                // A row counts as a point only if the three coordinate cells for the current
                // section exist and parse as doubles. A short row, a null cell or non-numeric text
                // throws; the exception is swallowed and isRowAPoint stays false. For example, a
                // measurement row with five cells fails at column 6.
                try 
                {
                    if( isMeasuringSecureLocations ) 
                    {
                        String secEast = row[SECURE_E_COL - 1].ToString();
                        String secNorth = row[SECURE_N_COL - 1].ToString();
                        String secHeight = row[SECURE_H_COL - 1].ToString();

                        Double.Parse(secEast);
                        Double.Parse(secNorth);
                        Double.Parse(secHeight);
                    }
                    else 
                    {
                        String measEast = row[MEAS_E_COL - 1].ToString();
                        String measNorth = row[MEAS_N_COL - 1].ToString();
                        String measHeight = row[MEAS_H_COL - 1].ToString();

                        Double.Parse(measEast);
                        Double.Parse(measNorth);
                        Double.Parse(measHeight);
                    }

                    isRowAPoint = true;
                }
                catch( Exception ) 
                {

                }

                if( isMeasuringSecureLocations && isRowAPoint ) 
                {
                    ParseSecureLocationRow(row);
                } 
                else if( isRowAPoint ) 
                {
                    ParseMeasureRow(row);
                }
            }

            // All of these fixed rows lie below MEAS_START_ROW (27), so none of them is also read
            // as a point. Extra or missing preamble lines shift every one of them.
            switch( rowIndex ) 
            {
                case DATE_TIME_ROW:
                    ParseDateTimeRow(row);
                    break;

                case DISTO_POS_ROW:
                    ParseDistoPositionRow(row);
                    break;

                case PATH_INFO_ROW:
                    ParsePathInfoRow(row);
                    break;

                case REF_POS_ROW:
                    ParseReferencePositionRow(row);
                    break;

                case SERIAL_ROW:
                    ParseSerialRow(row);
                    break;
            }
        }

        private void CheckForError(List<Object> row)
        {
            // The match is on substrings and ignores case, so any cell whose text contains "error"
            // in any casing throws.
            for( int i = 0; i < row.Count; i++ )
            {
                if( row[i].ToString().ToLower().Contains("error") )
                {
                    throw new Exception("The Leica 3D Disto recorded an error during the measure. Re-measure is required.");
                }
            }
        }

        private void ParsePathInfoRow(List<Object> row) 
        {
            // Columns are walked 1-based up to the row length, so a column past the end of the row
            // is never assigned. Cells are cast to String, so a cell of another type throws
            // InvalidCastException.
            for( int i = 1; i <= row.Count; i++ ) 
            {
                switch( i ) 
                {
                    case FILE_NAME_COL:
                        measure.FileName = (String)row[i - 1];
                        break;

                    case FILE_TAG_COL:
                        measure.FileTag = (String)row[i - 1];
                        break;

                    case FLDR_NAME_COL:
                        measure.FolderName = (String)row[i - 1];
                        break;
                }
            }
        }

        private void ParseDateTimeRow(List<Object> row) 
        {           
            String dateStr = "";
            String timeStr = "";

            // A missing date or time cell leaves that part as an empty string before the two parts
            // are joined.
            for( int i = 1; i <= row.Count; i++ ) 
            {
                switch( i ) 
                {
                    case DATE_COL:
                        dateStr = (String)row[i - 1];
                        break;

                    case TIME_COL:
                        timeStr = (String)row[i - 1];
                        break;
                }
            }

            String dateTimeStr = dateStr + " " + timeStr;
        
            // Convert.ToDateTime parses with the current culture and throws FormatException when
            // the joined text is not a date.
            measure.DateTime = Convert.ToDateTime(dateTimeStr);
        }

        private void ParseSerialRow(List<Object> row) 
        {
            // Convert.ToString turns a null cell into an empty string instead of throwing.
            measure.DistoSerial = Convert.ToString(row[SERIAL_COL - 1]);
        }

        private void ParseReferencePositionRow(List<Object> row) 
        {
            int eastColumn = REF_POS_E_COL;
            int northColumn = REF_POS_N_COL;
            int heightColumn = REF_POS_H_COL;

            LeicaCsvPoint point = ParsePoint(row, eastColumn, northColumn, heightColumn);

            // The reference also goes to AddLeicaPoint. Row 23 comes before row 27, so it reaches
            // AddLeicaPoint ahead of every measurement or secure-location point.
            measure.Reference = point;
            measure.AddLeicaPoint(point);
        }

        private void ParseDistoPositionRow(List<Object> row) 
        {
            int eastColumn = DISTO_POS_E_COL;
            int northColumn = DISTO_POS_N_COL;
            int heightColumn = DISTO_POS_H_COL;

            // Unlike the reference, the Disto position is only stored and is not passed to
            // AddLeicaPoint.
            measure.DistoPosition = ParsePoint(row, eastColumn, northColumn, heightColumn);
        }

        private void ParseMeasureRow(List<Object> row) 
        {
            int eastColumn = MEAS_E_COL;
            int northColumn = MEAS_N_COL;
            int heightColumn = MEAS_H_COL;

            LeicaCsvPoint point = ParsePoint(row, eastColumn, northColumn, heightColumn);

            measure.AddLeicaPoint(point);
        }

        private void ParseSecureLocationRow(List<Object> row) 
        {
            int eastColumn = SECURE_E_COL;
            int northColumn = SECURE_N_COL;
            int heightColumn = SECURE_H_COL;

            LeicaCsvPoint point = ParsePoint(row, eastColumn, northColumn, heightColumn);

            measure.AddLeicaPoint(point);
        }

        private LeicaCsvPoint ParsePoint(List<Object> row, int eastCol, int northCol, int heightCol) 
        {
            Double east = Convert.ToDouble(row[eastCol - 1]);
            Double north = Convert.ToDouble(row[northCol - 1]);
            Double height = Convert.ToDouble(row[heightCol - 1]);
        
            LeicaCsvPoint point = new LeicaCsvPoint(east, north, height);
            return point;
        }
    }
}
