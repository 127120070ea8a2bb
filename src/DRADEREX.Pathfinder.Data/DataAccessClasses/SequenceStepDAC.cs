/*
 * Reads, inserts and deletes SequenceStep rows, each identified by part, sequence number and step
 * index, using the same mode-based database choice as SequenceDAC. Only LocalOnly and
 * LocalAndNetwork reach a database; other modes make reads return null and writes return true
 * without SQL. Reads pick their connection through GetLocalConnectionType and so follow this
 * class's own static UseTemporaryLocalDatabase flag, while inserts and deletes always target
 * Local. Each statement adds its named parameters empty and fills them by name from a dictionary
 * through AssignParameters.
 */
namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    using DRADEREX.Pathfinder.Data.Interfaces;
    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Data.SQL;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// This class contains all associated SQL to create, read, and update sequence steps in the database. 
    /// </summary>
    /// <remarks>Ordinal references to dataset objects are used throughout the code to enhance performance. As such, when modifying table
    /// structure, column order must not change. If a new column is added, it should be added onto the end of the existing columns. If a
    /// column must be added onto the middle of the existing columns, then all ordinal references and this comment must be updated.
    /// </remarks>
    internal class SequenceStepDAC
    {
        // alternative database to local using mobile
        private static bool useTemporaryLocalDatabase = false;
        
        /// <summary>
        /// Returns the steps of one sequence of a part, ordered by SequenceStepIndex, as a table of
        /// ten columns. Returns an empty table when none match, and null when no table comes back
        /// or no local mode is active.
        /// </summary>
        public static DataTable GetSequenceSteps(int partID, int sequenceNumber)
        {
            // use appropriate database connection type
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
            bool useDatabase = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Like GetSequences, this may read from Temporary when the flag is set, while
                // InsertSequenceStep writes only to Local.
                connectionType = GetLocalConnectionType();
                useDatabase = true;
            }
            
            // get profile template data from database
            if (useDatabase == true)
            {
                IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
                // Column positions here are the ordinals in the returned table: StepType is 0,
                // PhysicalSegmentIndex 1, RadiusIndex 6 and BackgaugeOffset 9. The part and
                // sequence keys and the step index are used to filter and sort but are not
                // returned.
                dbCommand.CommandText = "SELECT StepType, PhysicalSegmentIndex, AdjacentPhysicalSegmentIndex, Manipulation, " +
                                        "Backgauge, ClampOpenPosition, RadiusIndex, ClampClosedPosition, ClampPressure, BackgaugeOffset " +
                                        "FROM SequenceStep WHERE PartId = @partID AND SequenceNumber = @sequenceNumber " +
                                        "ORDER BY SequenceStepIndex ";
                IDbDataParameter partIDParameter = dbCommand.CreateParameter();
                partIDParameter.ParameterName = "@partID";
                dbCommand.Parameters.Add(partIDParameter);
                IDbDataParameter ssParameter = dbCommand.CreateParameter();
                ssParameter.ParameterName = "@sequenceNumber";
                dbCommand.Parameters.Add(ssParameter);

                Dictionary<string, object> rows = new Dictionary<string, object>();
                rows.Add("@partID", partID);
                rows.Add("@sequenceNumber", sequenceNumber);
                CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

                DataSet sequenceSteps = CommonDatabaseUtilities.BuildDataSet(dbCommand, connectionType);
                if (sequenceSteps.Tables.Count == 0)
                {
                    return null;
                }

                return sequenceSteps.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Stores one step under the part, sequence number and step index. stepIndex goes into
        /// SequenceStepIndex, which GetSequenceSteps sorts by. Returns ExecuteSQL's result, or true
        /// when no local mode is active.
        /// </summary>
        public static bool InsertSequenceStep(int partID, int sequenceNumber, int stepIndex, ISequenceStep sequenceStep)
        {
            // use appropriate database connection type
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
            bool useDatabase = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                connectionType = DatabaseConnectionType.Local;
                useDatabase = true;
            }

            // save profile template sequence data to database
            if (useDatabase == true)
            {
                IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
                // Thirteen columns take thirteen parameters in the same order. Three parameter
                // names differ from their columns: @stepIndex fills SequenceStepIndex,
                // @adjacentSegmentIndex fills AdjacentPhysicalSegmentIndex and @backgauge fills
                // Backgauge.
                dbCommand.CommandText = "INSERT INTO SequenceStep " +
                                        "( PartId, SequenceNumber, SequenceStepIndex, StepType, " +
                                        "  PhysicalSegmentIndex, AdjacentPhysicalSegmentIndex, Manipulation, Backgauge,  " +
                                        "  ClampOpenPosition, RadiusIndex, ClampClosedPosition, ClampPressure, BackgaugeOffset ) " +
                                        "VALUES ( @partID, @sequenceNumber, @stepIndex, @stepType, @physicalSegmentIndex, " +
                                        "  @adjacentSegmentIndex, @manipulation, @backgauge, @clampOpenPosition, @radiusIndex, " +
                                        "  @clampClosedPosition, @clampPressure, @backgaugeOffset ) ";

                // add parameters
                IDbDataParameter partIDParameter1 = dbCommand.CreateParameter();
                partIDParameter1.ParameterName = "@partID";
                dbCommand.Parameters.Add(partIDParameter1);
                IDbDataParameter ssParameter = dbCommand.CreateParameter();
                ssParameter.ParameterName = "@sequenceNumber";
                dbCommand.Parameters.Add(ssParameter);
                // The step index parameter is created here so that it sits third, matching the
                // third column in the insert list.
                IDbDataParameter stepIndexParameter = dbCommand.CreateParameter();
                stepIndexParameter.ParameterName = "@stepIndex";
                dbCommand.Parameters.Add(stepIndexParameter);
                IDbDataParameter stepTypeParameter = dbCommand.CreateParameter();
                stepTypeParameter.ParameterName = "@stepType";
                dbCommand.Parameters.Add(stepTypeParameter);
                IDbDataParameter physSegIndexParameter = dbCommand.CreateParameter();
                physSegIndexParameter.ParameterName = "@physicalSegmentIndex";
                dbCommand.Parameters.Add(physSegIndexParameter);
                IDbDataParameter adjSegIndexParameter = dbCommand.CreateParameter();
                adjSegIndexParameter.ParameterName = "@adjacentSegmentIndex";
                dbCommand.Parameters.Add(adjSegIndexParameter);
                IDbDataParameter manipulationParameter = dbCommand.CreateParameter();
                manipulationParameter.ParameterName = "@manipulation";
                dbCommand.Parameters.Add(manipulationParameter);
                IDbDataParameter backgaugeParameter = dbCommand.CreateParameter();
                backgaugeParameter.ParameterName = "@backgauge";
                dbCommand.Parameters.Add(backgaugeParameter);
                IDbDataParameter clampOpenPositionParameter = dbCommand.CreateParameter();
                clampOpenPositionParameter.ParameterName = "@clampOpenPosition";
                dbCommand.Parameters.Add(clampOpenPositionParameter);
                IDbDataParameter radiusIndexParameter = dbCommand.CreateParameter();
                radiusIndexParameter.ParameterName = "@radiusIndex";
                dbCommand.Parameters.Add(radiusIndexParameter);
                IDbDataParameter clampClosedPositionParameter = dbCommand.CreateParameter();
                clampClosedPositionParameter.ParameterName = "@clampClosedPosition";
                dbCommand.Parameters.Add(clampClosedPositionParameter);
                IDbDataParameter clampPressureParameter = dbCommand.CreateParameter();
                clampPressureParameter.ParameterName = "@clampPressure";
                dbCommand.Parameters.Add(clampPressureParameter);
                IDbDataParameter backgaugeOffsetParameter = dbCommand.CreateParameter();
                backgaugeOffsetParameter.ParameterName = "@backgaugeOffset";
                dbCommand.Parameters.Add(backgaugeOffsetParameter);

                // assign parameters
                Dictionary<string, object> rows = new Dictionary<string, object>();
                rows.Add("@partID", partID);
                rows.Add("@sequenceNumber", sequenceNumber);
                rows.Add("@stepIndex", stepIndex);
                // The step type is cast to byte and then widened to int, so the stored value
                // always lies between 0 and 255; for example, an enum value of 3 is stored as 3.
                // Manipulation below is converted the same way.
                rows.Add("@stepType", (int)(byte)sequenceStep.StepType);
                // Property names differ from columns here: ProfileFeatureIndex is written to
                // PhysicalSegmentIndex, AdjacentProfileFeatureIndex to
                // AdjacentPhysicalSegmentIndex and BackgaugePosition to Backgauge.
                rows.Add("@physicalSegmentIndex", sequenceStep.ProfileFeatureIndex);
                rows.Add("@adjacentSegmentIndex", sequenceStep.AdjacentProfileFeatureIndex);
                rows.Add("@manipulation", (int)(byte)sequenceStep.Manipulation);
                rows.Add("@backgauge", sequenceStep.BackgaugePosition);
                rows.Add("@clampOpenPosition", sequenceStep.ClampOpenPosition);
                // Each key equals one parameter name created above. These entries add
                // ClampClosedPosition and ClampPressure before RadiusIndex, a different order from
                // the SQL.
                rows.Add("@clampClosedPosition", sequenceStep.ClampClosedPosition);
                rows.Add("@clampPressure", sequenceStep.ClampPressure);
                rows.Add("@radiusIndex", sequenceStep.RadiusIndex);
                rows.Add("@backgaugeOffset", sequenceStep.BackgaugeOffset);
                CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

                // execute
                return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, false);
            }
            else
            {
                // Outside the two local modes nothing is written but true is still returned.
                return true;
            }
        }

        /// <summary>
        /// Removes every step of every sequence of the part, since only PartId is matched. The
        /// Sequence rows themselves are removed by SequenceDAC.DeleteAllSequences.
        /// </summary>
        public static bool DeleteAllSequenceSteps(int partID)
        {
            // use appropriate database connection type
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
            bool useDatabase = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                connectionType = DatabaseConnectionType.Local;
                useDatabase = true;
            }

            // delete sequence step data from database
            if (useDatabase == true)
            {
                IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
                dbCommand.CommandText = "DELETE FROM SequenceStep WHERE PartId = @partID ";
                IDbDataParameter partIDParameter = dbCommand.CreateParameter();
                partIDParameter.ParameterName = "@partID";
                dbCommand.Parameters.Add(partIDParameter);

                Dictionary<string, object> rows = new Dictionary<string, object>();
                rows.Add("@partID", partID);
                CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

                // As in the other delete methods, the last ExecuteSQL argument is true, where
                // InsertSequenceStep passes false.
                return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, true);
            }
            else
            {
                // As in the other write methods, true is returned without running SQL when no
                // local mode is active.
                return true;
            }
        }

        /// <summary>
        /// Static flag read only by GetLocalConnectionType in this class. It is separate from
        /// SequenceDAC's flag of the same name, so step reads and sequence reads go to different
        /// databases unless both flags hold the same value.
        /// </summary>
        public static bool UseTemporaryLocalDatabase
        {
            get { return useTemporaryLocalDatabase; }
            set { useTemporaryLocalDatabase = value; }
        }

        /// <summary>
        /// Returns Temporary while the flag is set and Local otherwise; only GetSequenceSteps calls
        /// it.
        /// </summary>
        private static DatabaseConnectionType GetLocalConnectionType()
        {
            if (useTemporaryLocalDatabase)
            {
                return DatabaseConnectionType.Temporary;
            }
            else
            {
                return DatabaseConnectionType.Local;
            }
        }
    }
}
