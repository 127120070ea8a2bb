/*
 * Reads, inserts and deletes PhysicalSegment rows for one part, on whichever database the caller
 * names through connectionType. Each method gets an IDbCommand from CommonDatabaseUtilities and
 * adds empty named parameters. It then fills them in one AssignParameters call from a dictionary
 * keyed by the same names, and executes. Rows are keyed by PartId plus a SegmentIndex that the
 * caller supplies on insert, and the read returns them in that index order. No method changes a
 * single row, so a part's segments can only be changed here by deleting them all and inserting
 * each again.
 */
namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    using DRADEREX.Pathfinder.Data.Interfaces;
    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Data.SQL;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// This class contains all associated SQL to create, read, and update profile segments in the database. 
    /// </summary>
    /// <remarks>Ordinal references to dataset objects are used throughout the code to enhance performance. As such, when modifying table
    /// structure, column order must not change. If a new column is added, it should be added onto the end of the existing columns. If a
    /// column must be added onto the middle of the existing columns, then all ordinal references and this comment must be updated.
    /// </remarks>
    internal class PhysicalSegmentDAC
    {
        /// <summary>
        /// Returns one part's segments as a table of the twelve selected columns, ordered by
        /// SegmentIndex, or null when the part has none.
        /// </summary>
        public static DataTable GetPhysicalSegments(int partID, DatabaseConnectionType connectionType)
        {
            IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
            // The position of each column in this list is its ordinal in the returned table, so
            // code that reads by number depends on this order. PartId and SegmentIndex are used to
            // filter and sort but are not returned.
            dbCommand.CommandText = "SELECT SegmentType, Length, Angle, AngleDirection, ClampPressure, OverbendAngle, " + 
                                    "RadiusQuality, Radius, RadiusStepLength, Arc, ClampHemOffset, ClampClosingHeight " + 
                                    "FROM PhysicalSegment WHERE PartID = @partID ORDER BY SegmentIndex ";
            // The parameter is created with no value; AssignParameters sets it below from the
            // dictionary entry with the same key.
            IDbDataParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = "@partID";
            dbCommand.Parameters.Add(parameter);
            Dictionary<string, object> rows = new Dictionary<string, object>();
            rows.Add("@partID", partID);
            CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);
            DataSet physicalSegments = CommonDatabaseUtilities.BuildDataSet(dbCommand, connectionType);
            // Both a missing table and an empty one give null rather than an empty table. For
            // example, a part with no saved segments yields one table of 0 rows, which fails the
            // second test and returns null, so a null check is needed rather than a Rows.Count
            // check.
            if (physicalSegments.Tables.Count != 1 || physicalSegments.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            
            return physicalSegments.Tables[0];
        }

        /// <summary>
        /// Writes one segment of a part as a new row. sequenceNumber is stored in SegmentIndex, the
        /// column GetPhysicalSegments sorts by, so it sets the segment's place when read back.
        /// Returns whatever ExecuteSQL reports.
        /// </summary>
        public static bool InsertPhysicalSegment(int partID, int sequenceNumber, IProfileFeature segment, DatabaseConnectionType connectionType)
        {
            IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
            // Fourteen columns take fourteen parameters in the same order. A column added here
            // needs a matching parameter below and a matching dictionary entry.
            dbCommand.CommandText = "INSERT INTO PhysicalSegment " + 
                                    "(PartId, SegmentIndex, SegmentType, Length, Angle, "+ 
                                    " AngleDirection, ClampPressure, OverbendAngle, RadiusQuality, Radius, RadiusStepLength, " +
                                    " Arc, ClampHemOffset, ClampClosingHeight ) " + 
                                    "VALUES (@partID, @sequenceNumber, @segmentType, @length, @angle, @angleDirection, " + 
                                    "@clampPressure, @overbendAngle, @radiusQuality, @radius, @radiusStepLength, @arc, " +
                                    "@clampHemOffset, @clampClosingHeight ) ";
            
            // add parameters
            IDbDataParameter partIdParameter = dbCommand.CreateParameter();
            partIdParameter.ParameterName = "@partID";
            dbCommand.Parameters.Add(partIdParameter);
            IDbDataParameter ssParameter = dbCommand.CreateParameter();
            ssParameter.ParameterName = "@sequenceNumber";
            dbCommand.Parameters.Add(ssParameter);
            IDbDataParameter segmentTypeParameter = dbCommand.CreateParameter();
            segmentTypeParameter.ParameterName = "@segmentType";
            dbCommand.Parameters.Add(segmentTypeParameter);
            IDbDataParameter lengthParameter = dbCommand.CreateParameter();
            lengthParameter.ParameterName = "@length";
            dbCommand.Parameters.Add(lengthParameter);
            IDbDataParameter angleParameter = dbCommand.CreateParameter();
            angleParameter.ParameterName = "@angle";
            dbCommand.Parameters.Add(angleParameter);
            IDbDataParameter angleDirectionParameter = dbCommand.CreateParameter();
            angleDirectionParameter.ParameterName = "@angleDirection";
            dbCommand.Parameters.Add(angleDirectionParameter);																				
            IDbDataParameter pressureParameter = dbCommand.CreateParameter();
            pressureParameter.ParameterName = "@clampPressure";
            dbCommand.Parameters.Add(pressureParameter);
            IDbDataParameter overBendParameter = dbCommand.CreateParameter();
            overBendParameter.ParameterName = "@overbendAngle";
            dbCommand.Parameters.Add(overBendParameter);
            IDbDataParameter radiusQualityParameter = dbCommand.CreateParameter();
            radiusQualityParameter.ParameterName = "@radiusQuality";
            dbCommand.Parameters.Add(radiusQualityParameter);
            IDbDataParameter radiusParameter = dbCommand.CreateParameter();
            radiusParameter.ParameterName = "@radius";
            dbCommand.Parameters.Add(radiusParameter);
            IDbDataParameter radiusPushParameter = dbCommand.CreateParameter();
            radiusPushParameter.ParameterName = "@radiusStepLength";
            dbCommand.Parameters.Add(radiusPushParameter);
            IDbDataParameter arcParameter = dbCommand.CreateParameter();
            arcParameter.ParameterName = "@arc";
            dbCommand.Parameters.Add(arcParameter);
            IDbDataParameter hemOffsetParameter = dbCommand.CreateParameter();
            hemOffsetParameter.ParameterName = "@clampHemOffset";
            dbCommand.Parameters.Add(hemOffsetParameter);
            IDbDataParameter clampHeightParameter = dbCommand.CreateParameter();
            clampHeightParameter.ParameterName = "@clampClosingHeight";
            dbCommand.Parameters.Add(clampHeightParameter);
            																
            // assign parameters
            Dictionary<string, object> rows = new Dictionary<string, object>();
            rows.Add("@partID", partID);
            rows.Add("@sequenceNumber", sequenceNumber);
            // The feature type enum is stored as its integer value, and Quality below is stored
            // the same way.
            rows.Add("@segmentType", (int)(segment.ProfileFeatureType));
            rows.Add("@length", segment.Length);
            rows.Add("@angle", segment.Angle);
            rows.Add("@angleDirection", segment.AngleDirection);
            rows.Add("@clampPressure", segment.ClampPressure);
            rows.Add("@overbendAngle", segment.OverbendAngle);
            rows.Add("@radiusQuality", (int)(segment.Quality));
            rows.Add("@radius", segment.Radius);
            // Several property names differ from their columns: StepLength goes to
            // RadiusStepLength, HemOffset to ClampHemOffset and ClampClosedPosition to
            // ClampClosingHeight.
            rows.Add("@radiusStepLength",segment.StepLength);
            rows.Add("@arc", segment.Arc);
            rows.Add("@clampHemOffset", segment.HemOffset);
            rows.Add("@clampClosingHeight", segment.ClampClosedPosition);
            
            CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

            // The insert passes false as the last ExecuteSQL argument, where
            // DeleteAllPhysicalSegments passes true.
            return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, false);
        }

        /// <summary>
        /// Removes every segment row whose PartId matches in one statement and returns ExecuteSQL's
        /// result.
        /// </summary>
        public static bool DeleteAllPhysicalSegments(int partID, DatabaseConnectionType connectionType)
        {
            // delete all physical segments
            IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
            dbCommand.CommandText = "DELETE FROM PhysicalSegment WHERE PartId = @partID ";
            IDbDataParameter partIDParameter = dbCommand.CreateParameter();
            partIDParameter.ParameterName = "@partID";
            dbCommand.Parameters.Add(partIDParameter);

            Dictionary<string, object> rows = new Dictionary<string, object>();
            rows.Add("@partID", partID);
            CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

            return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, true);
        }
    }
}
