/*
 * Reads and writes profile rows in the Part table of a local store, a network store and a
 * temporary local store, and picks the store from the connection mode held by
 * DatabaseConnectionManager. Each statement starts as a command from CommonDatabaseUtilities: its
 * parameters are declared by name, and their values go by name in a dictionary to AssignParameters
 * before the command runs. In combined local-and-network mode the public query methods query both
 * stores and pack the results into DataTable arrays with fixed positions, putting an empty table
 * where a store returned nothing. Single-store modes give a one-element array or null. A Dual
 * profile spans a network row and a local detail row reached through LocalDetailProfileID, and
 * deletion removes the network row first and then the local one. The static
 * UseTemporaryLocalDatabase flag is shared state that sends import queries to the temporary store.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    /// <summary>
    /// Holds only static members, so each call builds its own command. The one piece of shared
    /// state is the temporary-store flag below.
    /// </summary>
    internal class ProfileDAC
    {
        /// <summary>
        /// Process-wide switch read by GetLocalConnectionType. It starts false, so import queries
        /// go to the ordinary local store until the property is set.
        /// </summary>
        private static bool useTemporaryLocalDatabase = false;

        /// <summary>
        /// Returns null when an identifier query matches nothing in either store, or when a
        /// single-store query finds no rows. Otherwise, in combined mode, it returns three tables:
        /// [0] local detail rows that go with network profiles, [1] local profiles and [2] network
        /// profiles. The caller's criterion is changed along the way (ProfileType, ID, Identifier
        /// and ForceSearchOnNetworkID), so it should not be assumed unchanged after the call.
        /// </summary>
        public static DataTable[] GetProfiles(IProfileQueryCriterion queryCriterion)
        {
            DataTable[] queryResultList = null;

            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                DataTable localQueryResult = null;
                DataTable networkQueryResult = null;
                DataTable temporaryQueryResult = null;

                // The network store is searched first, and the local store only when the network
                // lookup returns -1. The criterion is then rewritten so that the ID-query branch
                // below can handle it.
                if (queryCriterion.IsIdentifierQuery == true)
                {
                    int profileID = ProfileDAC.FindProfileWithMatchingIdentifier(queryCriterion.Identifier, DatabaseConnectionType.Network);
                    // True when the network lookup found nothing. A later local hit then tags the
                    // criterion Local, and a network hit tags it Network.
                    bool isNetworkProfile = (profileID == -1);

                    if (isNetworkProfile == true)
                    {
                        profileID = ProfileDAC.FindProfileWithMatchingIdentifier(queryCriterion.Identifier, DatabaseConnectionType.Local);
                    }

                    if (-1 != profileID)
                    {
                        // The criterion is rewritten in place to carry the row ID that was found.
                        // The ProfileType set on the next lines picks the branch of the ID switch
                        // below, provided IsIDQuery then reports true.
                        queryCriterion.Identifier = -1;
                        queryCriterion.ID = profileID;
                        queryCriterion.ProfileType = (isNetworkProfile) ? ProfileType.Local : ProfileType.Network;
                    }
                    else
                    {
                        // No match in either store returns null, not the three empty tables that
                        // the other combined-mode paths produce.
                        return null;
                    }
                }


                // A Local ID query reads only the local store. Every other type reads the local
                // detail piece into the temporary slot and the profile itself from the network.
                if (queryCriterion.IsIDQuery == true)
                {
                    switch (queryCriterion.ProfileType)
                    {
                        case ProfileType.Local:
                            localQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Local);
                            break;

                        default: // Dual or Network
                            // For a given profile id, we first check if a Network profile matches the
                            // criteria. If so, that profile will have a local detail piece with the 
                            // same id as the network profile. To get this detail piece, we ignore the
                            // fact that we are asked for a Network profile and search on the network
                            // id to make sure we return the local detail piece. We then add in the
                            // network profile in the network collection.
                            queryCriterion.ForceSearchOnNetworkID = true;
                            temporaryQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Local);
                            // Reset before the network query so the flag affects only the local
                            // lookup of the detail piece.
                            queryCriterion.ForceSearchOnNetworkID = false;
                            networkQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Network);
                            break;
                    }
                }
                else if (queryCriterion.ForceSearchOnProfileType == true)
                {
                    // A forced type search queries only the stores that type needs: Local alone,
                    // or Network together with its local detail pieces, or both for Dual.
                    switch (queryCriterion.ProfileType)
                    {
                        case ProfileType.Local:
                            localQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Local);
                            break;

                        case ProfileType.Network:
                            // Local was included because we want to return the local version of any found documents
                            temporaryQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Local);
                            networkQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Network);
                            break;

                        default: // Dual
                            // Dual was included because we want to return the local version of any found
                            // documents along with the network ones in their own separate category.
                            // Need to change the profile type here so we can keep the instances separate
                            queryCriterion.ProfileType = ProfileType.Local;
                            // The criterion's type is switched between queries so that each query
                            // text selects one kind of row. The local profiles and the detail
                            // pieces of network profiles then land in separate tables even though
                            // both come from the local store.
                            localQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Local);
                            queryCriterion.ProfileType = ProfileType.Network;
                            // Add local pieces for each network part above
                            temporaryQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Local);
                            networkQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Network);
                            // Puts the criterion back to Dual after the two temporary overrides
                            // above.
                            queryCriterion.ProfileType = ProfileType.Dual;
                            break;
                    }
                }
                else
                {
                    // must always add this back in as we will be changing the profile type to various settings;
                    // so need to preserve what was passed in originally
                    ProfileType originalProfileType = queryCriterion.ProfileType;

                    // Runs the same three queries as the Dual case, but afterwards restores
                    // whatever type came in instead of forcing Dual.
                    queryCriterion.ProfileType = ProfileType.Local;
                    localQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Local);
                    queryCriterion.ProfileType = ProfileType.Network;
                    // Add local pieces for each network part above
                    temporaryQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Local);
                    networkQueryResult = GetProfiles(queryCriterion, DatabaseConnectionType.Network);

                    queryCriterion.ProfileType = originalProfileType;
                }

                // Reflects only the temporary (detail piece) result. It decides whether slot 0
                // gets those rows or an empty table.
                bool queryResultsAvailable = false;
                if (temporaryQueryResult != null)
                {
                    queryResultsAvailable = true;
                }

                // Each slot is always filled in combined mode. Example: with local rows only, the
                // array is [empty, local, empty]. With network rows and detail rows but no local
                // profiles, it is [temporary, empty, network].
                queryResultList = new DataTable[3];
                if (localQueryResult != null && networkQueryResult != null)
                {
                    if (queryResultsAvailable == true)
                    {
                        queryResultList[0] = temporaryQueryResult;
                    }
                    else
                    {
                        queryResultList[0] = new DataTable();
                    }

                    queryResultList[1] = localQueryResult;
                    queryResultList[2] = networkQueryResult;
                }
                else if (localQueryResult != null)
                {
                    // Slot 0 is set to an empty table here even when the temporary query returned
                    // rows, because this branch is reached only when the network query found
                    // nothing.
                    queryResultList[0] = new DataTable();
                    queryResultList[2] = new DataTable();

                    queryResultList[1] = localQueryResult;
                }
                else if (networkQueryResult != null)
                {
                    queryResultList[1] = new DataTable();

                    if (queryResultsAvailable == true)
                    {
                        queryResultList[0] = temporaryQueryResult;
                    }
                    else
                    {
                        queryResultList[0] = new DataTable();
                    }

                    queryResultList[2] = networkQueryResult;
                }
                else
                {
                    // No store returned rows, yet callers still get three empty tables rather than
                    // null.
                    queryResultList[0] = new DataTable();
                    queryResultList[1] = new DataTable();
                    queryResultList[2] = new DataTable();
                }
            }
            else
            {
                // Every mode other than LocalAndNetwork and LocalOnly is treated as network. The
                // criterion's type is overwritten to match the single store being queried.
                if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly)
                {
                    queryCriterion.ProfileType = ProfileType.Local;
                }
                else
                {
                    queryCriterion.ProfileType = ProfileType.Network;
                }

                DataTable queryResult = GetProfiles(queryCriterion, (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly) ? DatabaseConnectionType.Local : DatabaseConnectionType.Network);
                // A query with no rows leaves queryResultList null, so single-store callers must
                // handle a null array.
                if (queryResult != null)
                {
                    queryResultList = new DataTable[1];
                    queryResultList[0] = queryResult;
                }
            }

            return queryResultList;
        }


        /// <summary>
        /// Always queries as Local, against either the local or the temporary store as chosen by
        /// UseTemporaryLocalDatabase. It changes the criterion's ProfileType and never returns
        /// null: a query with no rows gives an empty table.
        /// </summary>
        public static DataTable GetImportProfiles(IProfileQueryCriterion queryCriterion)
        {
            queryCriterion.ProfileType = ProfileType.Local;

            DataTable queryResult = GetProfiles(queryCriterion, ProfileDAC.GetLocalConnectionType());
            if (queryResult != null)
            {
                return queryResult;
            }

            return new DataTable();
        }


        /// <summary>
        /// In combined mode returns two tables ordered [0] network, [1] local, with empty tables in
        /// place of stores that returned no rows. This order differs from the GetProfiles layout.
        /// Single-store modes return a one-element array, or null when nothing is found.
        /// </summary>
        public static DataTable[] GetProfileIdentifiers()
        {
            DataTable[] queryResultList = null;

            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                DataTable localQueryResult = null;
                DataTable networkQueryResult = null;

                networkQueryResult = GetProfileIdentifiers(DatabaseConnectionType.Network);
                localQueryResult = GetProfileIdentifiers(DatabaseConnectionType.Local);

                queryResultList = new DataTable[2];
                if (localQueryResult != null && networkQueryResult != null)
                {
                    queryResultList[0] = networkQueryResult;
                    queryResultList[1] = localQueryResult;
                }
                else if (localQueryResult != null)
                {
                    queryResultList[0] = new DataTable();
                    queryResultList[1] = localQueryResult;
                }
                else if (networkQueryResult != null)
                {
                    queryResultList[0] = networkQueryResult;
                    queryResultList[1] = new DataTable();
                }
                else
                {
                    queryResultList[0] = new DataTable();
                    queryResultList[1] = new DataTable();
                }
            }
            else
            {
                // Any mode other than LocalOnly reads the network store here.
                DataTable queryResult = GetProfileIdentifiers((DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly) ? DatabaseConnectionType.Local : DatabaseConnectionType.Network);
                if (queryResult != null)
                {
                    queryResultList = new DataTable[1];
                    queryResultList[0] = queryResult;
                }
            }

            return queryResultList;
        }


        /// <summary>
        /// Finds a row by exact name within the part type tied to the connection: Local for the
        /// local connection, and Network for any other connection type, including Temporary.
        /// Returns -1 when ExecuteScalarSQL gives back null.
        /// </summary>
        public static int FindProfileWithMatchingName(string name, DatabaseConnectionType connectionType)
        {
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

            cmd.CommandText =
                "SELECT PartId FROM Part " +
                "WHERE Name = @name AND PartType = @partType ";

            // Parameters are declared by name only; their values arrive through the dictionary
            // below.
            IDbDataParameter nameParm = cmd.CreateParameter();
            nameParm.ParameterName = "@name";
            cmd.Parameters.Add(nameParm);

            IDbDataParameter partTypeParm = cmd.CreateParameter();
            partTypeParm.ParameterName = "@partType";
            cmd.Parameters.Add(partTypeParm);

            // The dictionary keys repeat the parameter names exactly, which is how each value
            // reaches its parameter in AssignParameters.
            Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
            paramValues.Add("@name", name);
            paramValues.Add("@partType", (connectionType == DatabaseConnectionType.Local) ? (int)ProfileType.Local : (int)ProfileType.Network);

            CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

            int partID = -1;
            Object objID = CommonDatabaseUtilities.ExecuteScalarSQL(cmd, connectionType);
            if (null != objID)
            {
                partID = Convert.ToInt32(objID);
            }

            return partID;
        }


        /// <summary>
        /// Writes every profile field into a new Part row and stamps EntryDate with the server's
        /// GETDATE(). On success, profile.ID is replaced with the identity read back from the same
        /// connection. On failure, profile.ID is left unchanged.
        /// </summary>
        public static bool InsertProfile(ref IProfile profile, DatabaseConnectionType connectionType)
        {
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

            cmd.CommandText =
                "INSERT INTO Part " +
                "( " +
                "  Name, Description, PartIdentifier, Category, SubCategory, BlankWidth,  " +
                "  Thickness, MaterialType, Thumbnail, EntryDate, GraphicalPartFlag,  " +
                "  OrientationAngle, PaintOption, PartType, NetworkPartID " +
                ") " +
                "VALUES ( " +
                "  @name, @description, @identifier, @category, @subCategory, @blankWidth, @thickness,  " +
                "  @materialType, @thumbnail, GETDATE(), @IsNonGraphicalProfile, @orientationAngle,  " +
                "  @paintOption, @partType, @networkPartID " +
                ") ";

            // Each parameter is declared with only a name here; the values are assigned together
            // through the dictionary further down.
            IDbDataParameter nameParm = cmd.CreateParameter();
            nameParm.ParameterName = "@name";
            cmd.Parameters.Add(nameParm);

            IDbDataParameter descriptionParm = cmd.CreateParameter();
            descriptionParm.ParameterName = "@description";
            cmd.Parameters.Add(descriptionParm);

            IDbDataParameter identifierParm = cmd.CreateParameter();
            identifierParm.ParameterName = "@identifier";
            cmd.Parameters.Add(identifierParm);

            IDbDataParameter categoryParm = cmd.CreateParameter();
            categoryParm.ParameterName = "@category";
            cmd.Parameters.Add(categoryParm);

            IDbDataParameter subCategoryParm = cmd.CreateParameter();
            subCategoryParm.ParameterName = "@subCategory";
            cmd.Parameters.Add(subCategoryParm);

            IDbDataParameter blankWidthParm = cmd.CreateParameter();
            blankWidthParm.ParameterName = "@blankWidth";
            cmd.Parameters.Add(blankWidthParm);

            IDbDataParameter thicknessParm = cmd.CreateParameter();
            thicknessParm.ParameterName = "@thickness";
            cmd.Parameters.Add(thicknessParm);

            IDbDataParameter materialTypeParm = cmd.CreateParameter();
            materialTypeParm.ParameterName = "@materialType";
            cmd.Parameters.Add(materialTypeParm);

            IDbDataParameter thumbnailParm = cmd.CreateParameter();
            thumbnailParm.ParameterName = "@thumbnail";
            cmd.Parameters.Add(thumbnailParm);

            IDbDataParameter IsNonGraphicalProfileParm = cmd.CreateParameter();
            IsNonGraphicalProfileParm.ParameterName = "@IsNonGraphicalProfile";
            cmd.Parameters.Add(IsNonGraphicalProfileParm);

            IDbDataParameter orientationAngleParm = cmd.CreateParameter();
            orientationAngleParm.ParameterName = "@orientationAngle";
            cmd.Parameters.Add(orientationAngleParm);

            IDbDataParameter paintOptionParm = cmd.CreateParameter();
            paintOptionParm.ParameterName = "@paintOption";
            cmd.Parameters.Add(paintOptionParm);

            IDbDataParameter partTypeParm = cmd.CreateParameter();
            partTypeParm.ParameterName = "@partType";
            cmd.Parameters.Add(partTypeParm);

            IDbDataParameter networkPartIDParm = cmd.CreateParameter();
            networkPartIDParm.ParameterName = "@networkPartID";
            cmd.Parameters.Add(networkPartIDParm);

            
            Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
            // Column mapping: MaterialType is stored as its enum name string, PaintedSide and
            // ProfileType as ints, LocalDetailProfileID goes into the NetworkPartID column, and
            // IsNonGraphicalProfile into the GraphicalPartFlag column.
            paramValues.Add("@name", profile.Name);
            paramValues.Add("@description", profile.Description);
            paramValues.Add("@identifier", profile.Identifier);
            paramValues.Add("@category", profile.Category);
            paramValues.Add("@subCategory", profile.SubCategory);
            paramValues.Add("@blankWidth", profile.BlankWidth);
            paramValues.Add("@thickness", profile.Thickness);
            paramValues.Add("@materialType", profile.MaterialType.ToString());
            paramValues.Add("@thumbnail", profile.ThumbnailAsByteArray);
            paramValues.Add("@IsNonGraphicalProfile", profile.IsNonGraphicalProfile);
            paramValues.Add("@orientationAngle", profile.OrientationAngle);
            paramValues.Add("@paintOption", (int)profile.PaintedSide);
            paramValues.Add("@partType", (int)profile.ProfileType);
            paramValues.Add("@networkPartID", profile.LocalDetailProfileID);

            CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

            // The identity is fetched in a separate call only after ExecuteSQL reports success.
            bool updateOK = CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, false);
            if (updateOK == true)
            {
                profile.ID = CommonDatabaseUtilities.GetLastIdentity(connectionType);
            }

            return updateOK;
        }


        /// <summary>
        /// Overwrites every column that InsertProfile writes except EntryDate, on the row whose
        /// PartId equals profile.ID. PartType is rewritten as well, so a changed ProfileType moves
        /// the row under a different type filter in the queries and deletes of this class.
        /// </summary>
        public static bool UpdateProfile(IProfile profile, DatabaseConnectionType connectionType)
        {
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

            cmd.CommandText =
                "UPDATE Part SET " +
                "  Name = @name, Description = @description, PartIdentifier = @identifier,  " +
                "  Category = @category, SubCategory = @subCategory, BlankWidth = @blankWidth,  " +
                "  Thickness = @thickness, MaterialType = @materialType, Thumbnail = @thumbnail,  " +
                "  GraphicalPartFlag = @IsNonGraphicalProfile, OrientationAngle = @orientationAngle,  " +
                "  PaintOption = @paintOption, PartType = @partType, NetworkPartID = @networkPartID " +
                "WHERE PartId = @partID ";

            IDbDataParameter nameParm = cmd.CreateParameter();
            nameParm.ParameterName = "@name";
            cmd.Parameters.Add(nameParm);

            IDbDataParameter descriptionParm = cmd.CreateParameter();
            descriptionParm.ParameterName = "@description";
            cmd.Parameters.Add(descriptionParm);

            IDbDataParameter identifierParm = cmd.CreateParameter();
            identifierParm.ParameterName = "@identifier";
            cmd.Parameters.Add(identifierParm);

            IDbDataParameter categoryParm = cmd.CreateParameter();
            categoryParm.ParameterName = "@category";
            cmd.Parameters.Add(categoryParm);

            IDbDataParameter subCategoryParm = cmd.CreateParameter();
            subCategoryParm.ParameterName = "@subCategory";
            cmd.Parameters.Add(subCategoryParm);

            IDbDataParameter blankWidthParm = cmd.CreateParameter();
            blankWidthParm.ParameterName = "@blankWidth";
            cmd.Parameters.Add(blankWidthParm);

            IDbDataParameter thicknessParm = cmd.CreateParameter();
            thicknessParm.ParameterName = "@thickness";
            cmd.Parameters.Add(thicknessParm);

            IDbDataParameter materialTypeParm = cmd.CreateParameter();
            materialTypeParm.ParameterName = "@materialType";
            cmd.Parameters.Add(materialTypeParm);

            IDbDataParameter thumbnailParm = cmd.CreateParameter();
            thumbnailParm.ParameterName = "@thumbnail";
            cmd.Parameters.Add(thumbnailParm);

            IDbDataParameter IsNonGraphicalProfileParm = cmd.CreateParameter();
            IsNonGraphicalProfileParm.ParameterName = "@IsNonGraphicalProfile";
            cmd.Parameters.Add(IsNonGraphicalProfileParm);

            IDbDataParameter orientationAngleParm = cmd.CreateParameter();
            orientationAngleParm.ParameterName = "@orientationAngle";
            cmd.Parameters.Add(orientationAngleParm);

            IDbDataParameter paintOptionParm = cmd.CreateParameter();
            paintOptionParm.ParameterName = "@paintOption";
            cmd.Parameters.Add(paintOptionParm);

            IDbDataParameter partTypeParm = cmd.CreateParameter();
            partTypeParm.ParameterName = "@partType";
            cmd.Parameters.Add(partTypeParm);

            IDbDataParameter networkPartID = cmd.CreateParameter();
            networkPartID.ParameterName = "@networkPartID";
            cmd.Parameters.Add(networkPartID);

            IDbDataParameter partIDParm = cmd.CreateParameter();
            partIDParm.ParameterName = "@partID";
            cmd.Parameters.Add(partIDParm);

            Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
            paramValues.Add("@name", profile.Name);
            paramValues.Add("@description", profile.Description);
            paramValues.Add("@identifier", profile.Identifier);
            paramValues.Add("@category", profile.Category);
            paramValues.Add("@subCategory", profile.SubCategory);
            paramValues.Add("@blankWidth", profile.BlankWidth);
            paramValues.Add("@thickness", profile.Thickness);
            paramValues.Add("@materialType", profile.MaterialType.ToString());
            paramValues.Add("@thumbnail", profile.ThumbnailAsByteArray);
            paramValues.Add("@IsNonGraphicalProfile", profile.IsNonGraphicalProfile);
            paramValues.Add("@orientationAngle", profile.OrientationAngle);
            paramValues.Add("@paintOption", (int)profile.PaintedSide);
            paramValues.Add("@partType", (int)profile.ProfileType);
            paramValues.Add("@networkPartID", profile.LocalDetailProfileID);
            // The row key goes last in the dictionary. It only selects the row and is not among
            // the columns written.
            paramValues.Add("@partID", profile.ID);

            CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

            return (CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, false));
        }


        /// <summary>
        /// Dispatches on profile.ProfileType. localPieceOnly matters only for Dual profiles, and a
        /// type other than Dual, Network or Local leaves the result false without deleting
        /// anything.
        /// </summary>
        public static bool DeleteProfile(IProfile profile, bool localPieceOnly)
        {
            bool deleteOK = false;

            if ((true == localPieceOnly) && (ProfileType.Dual == profile.ProfileType))
            {
                // The detail piece is the local-store row whose PartId is LocalDetailProfileID.
                // The throwaway Profile carries Network so that the PartType condition of the
                // private delete matches that row.
                IProfile localProfile = new Profile();
                localProfile.ID = profile.LocalDetailProfileID;
                localProfile.ProfileType = ProfileType.Network;  // must manually emulate network cause that's actually what we want to delete!

                deleteOK = ProfileDAC.DeleteProfile(localProfile, DatabaseConnectionType.Local);
            }
            else if (ProfileType.Dual == profile.ProfileType)
            {
                // This changes the caller's object: afterwards its ProfileType reads Network,
                // whatever the outcome of either delete.
                profile.ProfileType = ProfileType.Network;  // now delete profile from network - will update local profile with LocalDetailProfileID below
                deleteOK = ProfileDAC.DeleteProfile(profile, DatabaseConnectionType.Network);
                if (true == deleteOK)
                {
                    IProfile localProfile = new Profile();
                    localProfile.ID = profile.LocalDetailProfileID;
                    localProfile.ProfileType = ProfileType.Network;  // must manually emulate network cause that's actually what we want to delete!
                    
                    // The method reports the local delete's outcome. If the network delete failed,
                    // the local piece is kept and false is returned.
                    deleteOK = ProfileDAC.DeleteProfile(localProfile, DatabaseConnectionType.Local);
                }
            }
            else if (ProfileType.Network == profile.ProfileType)
            {
                deleteOK = ProfileDAC.DeleteProfile(profile, DatabaseConnectionType.Network);
            }
            else if (ProfileType.Local == profile.ProfileType)
            {
                deleteOK = ProfileDAC.DeleteProfile(profile, DatabaseConnectionType.Local);
            }
            
            return deleteOK;
        }


        /// <summary>
        /// Blanks both Category and SubCategory on every row of the selected store whose Category
        /// equals categoryName and whose PartType is that store's type. In LocalAndNetwork mode
        /// only the local store is changed.
        /// </summary>
        public static bool UpdateProfileRemoveCategory(string categoryName)
        {
            // note perfomed on master data store

            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            ProfileType profileType = ProfileType.Local;
            // Stays false for a mode that is none of the three listed, and the method then returns
            // false without touching any store.
            bool doUpdate = false;
            if ((DatabaseConnectionMode.LocalOnly == DatabaseConnectionManager.Instance.ConnectionMode) ||
                (DatabaseConnectionMode.LocalAndNetwork == DatabaseConnectionManager.Instance.ConnectionMode))
            {
                connectionType = DatabaseConnectionType.Local;
                profileType = ProfileType.Local;
                doUpdate = true;
            }
            else if (DatabaseConnectionMode.NetworkOnly == DatabaseConnectionManager.Instance.ConnectionMode)
            {
                connectionType = DatabaseConnectionType.Network;
                profileType = ProfileType.Network;
                doUpdate = true;
            }

            if (true == doUpdate)
            {
                IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

                cmd.CommandText =
                    "UPDATE Part SET Category = '', SubCategory = '' " +
                    "WHERE Category = @categoryName AND PartType = @profileType ";

                IDbDataParameter categoryNameParm = cmd.CreateParameter();
                categoryNameParm.ParameterName = "@categoryName";
                cmd.Parameters.Add(categoryNameParm);

                IDbDataParameter profileTypeParm = cmd.CreateParameter();
                profileTypeParm.ParameterName = "@profileType";
                cmd.Parameters.Add(profileTypeParm);

                Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
                paramValues.Add("@categoryName", categoryName);
                // The ProfileType value chosen above goes in as the type filter, so rows of other
                // types in the same store are left alone.
                paramValues.Add("@profileType", profileType);

                CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

                return (CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, true));
            }

            return false;
        }


        /// <summary>
        /// Clears SubCategory only where both Category and SubCategory match, and keeps Category
        /// itself. The store is chosen by the same mode rules as in UpdateProfileRemoveCategory.
        /// </summary>
        public static bool UpdateProfileRemoveSubCategory(string categoryName, string subCategoryName)
        {
            // note perfomed on master data store

            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            ProfileType profileType = ProfileType.Local;
            // Set to true only for the three recognised modes; any other mode returns false below.
            bool doUpdate = false;
            if ((DatabaseConnectionMode.LocalOnly == DatabaseConnectionManager.Instance.ConnectionMode) ||
                (DatabaseConnectionMode.LocalAndNetwork == DatabaseConnectionManager.Instance.ConnectionMode))
            {
                connectionType = DatabaseConnectionType.Local;
                profileType = ProfileType.Local;
                doUpdate = true;
            }
            else if (DatabaseConnectionMode.NetworkOnly == DatabaseConnectionManager.Instance.ConnectionMode)
            {
                connectionType = DatabaseConnectionType.Network;
                profileType = ProfileType.Network;
                doUpdate = true;
            }

            if (true == doUpdate)
            {
                IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

                cmd.CommandText =
                    "UPDATE Part SET SubCategory = '' " +
                    "WHERE Category = @categoryName AND SubCategory = @subCategoryName AND PartType = @profileType ";

                IDbDataParameter categoryNameParm = cmd.CreateParameter();
                categoryNameParm.ParameterName = "@categoryName";
                cmd.Parameters.Add(categoryNameParm);

                IDbDataParameter subCategoryNameParm = cmd.CreateParameter();
                subCategoryNameParm.ParameterName = "@subCategoryName";
                cmd.Parameters.Add(subCategoryNameParm);

                IDbDataParameter profileTypeParm = cmd.CreateParameter();
                profileTypeParm.ParameterName = "@profileType";
                cmd.Parameters.Add(profileTypeParm);


                Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
                paramValues.Add("@categoryName", categoryName);
                paramValues.Add("@subCategoryName", subCategoryName);
                paramValues.Add("@profileType", profileType);

                CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

                return (CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, true));
            }

            return false;
        }


        /// <summary>
        /// Blanks SubCategory on every row of the selected store's profile type, whatever its
        /// category.
        /// </summary>
        public static bool UpdateProfileRemoveAllSubCategories()
        {
            // note perfomed on master data store

            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            ProfileType profileType = ProfileType.Local;
            // Set to true only for the three recognised modes; any other mode returns false below.
            bool doUpdate = false;
            if ((DatabaseConnectionMode.LocalOnly == DatabaseConnectionManager.Instance.ConnectionMode) ||
                (DatabaseConnectionMode.LocalAndNetwork == DatabaseConnectionManager.Instance.ConnectionMode))
            {
                connectionType = DatabaseConnectionType.Local;
                profileType = ProfileType.Local;
                doUpdate = true;
            }
            else if (DatabaseConnectionMode.NetworkOnly == DatabaseConnectionManager.Instance.ConnectionMode)
            {
                connectionType = DatabaseConnectionType.Network;
                profileType = ProfileType.Network;
                doUpdate = true;
            }

            if (true == doUpdate)
            {
                IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

                cmd.CommandText =
                    "UPDATE Part SET SubCategory = '' " +
                    "WHERE PartType = @profileType ";

                IDbDataParameter profileTypeParm = cmd.CreateParameter();
                profileTypeParm.ParameterName = "@profileType";
                cmd.Parameters.Add(profileTypeParm);

                Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
                paramValues.Add("@profileType", profileType);

                CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

                return (CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, true));
            }

            return false;
        }


        /// <summary>
        /// Sets SubCategory to subCategoryName on every row in categoryName for the selected
        /// store's type, overwriting any subcategory those rows already had.
        /// </summary>
        public static bool UpdateProfileAssignAllCategoriesToSubCategory(string categoryName, string subCategoryName)
        {
            // note perfomed on master data store

            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            ProfileType profileType = ProfileType.Local;
            // Set to true only for the three recognised modes; any other mode returns false below.
            bool doUpdate = false;
            if ((DatabaseConnectionMode.LocalOnly == DatabaseConnectionManager.Instance.ConnectionMode) ||
                (DatabaseConnectionMode.LocalAndNetwork == DatabaseConnectionManager.Instance.ConnectionMode))
            {
                connectionType = DatabaseConnectionType.Local;
                profileType = ProfileType.Local;
                doUpdate = true;
            }
            else if (DatabaseConnectionMode.NetworkOnly == DatabaseConnectionManager.Instance.ConnectionMode)
            {
                connectionType = DatabaseConnectionType.Network;
                profileType = ProfileType.Network;
                doUpdate = true;
            }

            if (true == doUpdate)
            {
                IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

                cmd.CommandText =
                    "UPDATE Part SET SubCategory = @subCategoryName " +
                    "WHERE Category = @categoryName AND PartType = @profileType ";

                IDbDataParameter categoryNameParm = cmd.CreateParameter();
                categoryNameParm.ParameterName = "@categoryName";
                cmd.Parameters.Add(categoryNameParm);

                IDbDataParameter subCategoryNameParm = cmd.CreateParameter();
                subCategoryNameParm.ParameterName = "@subCategoryName";
                cmd.Parameters.Add(subCategoryNameParm);

                IDbDataParameter profileTypeParm = cmd.CreateParameter();
                profileTypeParm.ParameterName = "@profileType";
                cmd.Parameters.Add(profileTypeParm);


                Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
                paramValues.Add("@categoryName", categoryName);
                paramValues.Add("@subCategoryName", subCategoryName);
                paramValues.Add("@profileType", profileType);

                CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

                return (CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, true));
            }

            return false;
        }


        /// <summary>
        /// Static, so setting it affects every later GetImportProfiles call in the process until it
        /// is set back.
        /// </summary>
        public static bool UseTemporaryLocalDatabase
        {
            get { return useTemporaryLocalDatabase; }
            set { useTemporaryLocalDatabase = value; }
        }

        /// <summary>
        /// In this class only GetImportProfiles uses this choice. The other methods name Local or
        /// Network directly.
        /// </summary>
        private static DatabaseConnectionType GetLocalConnectionType()
        {
            if (useTemporaryLocalDatabase == true)
            {
                return DatabaseConnectionType.Temporary;
            }
            else
            {
                return DatabaseConnectionType.Local;
            }
        }

        /// <summary>
        /// Runs the criterion's own QueryCommand text unchanged, with no parameters added. Returns
        /// the first table only when the data set holds exactly one table with at least one row. An
        /// empty result comes back as null, and the public callers turn that into empty tables or a
        /// null array.
        /// </summary>
        private static DataTable GetProfiles(IProfileQueryCriterion queryCriterion, DatabaseConnectionType connectionType)
        {
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

            cmd.CommandText = queryCriterion.QueryCommand;

            DataSet queryResult = CommonDatabaseUtilities.BuildDataSet(cmd, connectionType);
            if ((queryResult.Tables.Count == 1) && (queryResult.Tables[0].Rows.Count > 0))
            {
                return queryResult.Tables[0];
            }

            return null;
        }
                
        /// <summary>
        /// Lists every PartIdentifier other than -1 in ascending order, filtered to a fixed
        /// PartType literal per store. Returns null when no rows come back.
        /// </summary>
        private static DataTable GetProfileIdentifiers(DatabaseConnectionType connectionType)
        {
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

            // Only Local and Network connections get query text here. The public caller passes no
            // other type.
            if (connectionType == DatabaseConnectionType.Local)
            {
                cmd.CommandText =
                    "SELECT PartIdentifier FROM Part WHERE PartIdentifier <> -1 AND PartType = 0 " +
                    " ORDER BY PartIdentifier ";
            }
            else if (connectionType == DatabaseConnectionType.Network)
            {
                cmd.CommandText =
                    "SELECT PartIdentifier FROM Part WHERE PartIdentifier <> -1 AND PartType = 1 " +
                    " ORDER BY PartIdentifier ";
            }

            DataSet queryResult = CommonDatabaseUtilities.BuildDataSet(cmd, connectionType);
            if ((queryResult.Tables.Count == 1) && (queryResult.Tables[0].Rows.Count > 0))
            {
                return queryResult.Tables[0];
            }

            return null;
        }


        /// <summary>
        /// Matches on PartIdentifier alone, with no PartType filter, and returns the PartId of the
        /// first row or -1. NetworkPartID and PartType are selected but never read. With no ORDER
        /// BY, the database decides which of several matching rows comes first.
        /// </summary>
        private static int FindProfileWithMatchingIdentifier(int identifier, DatabaseConnectionType connectionType)
        {
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

            cmd.CommandText = "SELECT PartId, NetworkPartID, PartType FROM PART WHERE PartIdentifier = @identifier ";

            IDbDataParameter identifierParm = cmd.CreateParameter();
            identifierParm.ParameterName = "@identifier";
            cmd.Parameters.Add(identifierParm);

            Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
            paramValues.Add("@identifier", identifier);

            CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

            DataSet queryResult = CommonDatabaseUtilities.BuildDataSet(cmd, connectionType);
            if (queryResult != null && queryResult.Tables.Count == 1 && queryResult.Tables[0].Rows.Count > 0)
            {
                DataRow resultRow = queryResult.Tables[0].Rows[0];
                return Convert.ToInt32(resultRow["PartId"]);
            }

            return -1;
        }


        /// <summary>
        /// Removes a row only when both PartId and PartType match, so a row with the same ID but a
        /// different type in that store is kept. The result is whatever ExecuteSQL reports.
        /// </summary>
        private static bool DeleteProfile(IProfile profile, DatabaseConnectionType connectionType)
        {
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

            cmd.CommandText =
                "DELETE FROM Part " +
                "WHERE PartId = @partID AND PartType = @partType ";

            IDbDataParameter partIDParm = cmd.CreateParameter();
            partIDParm.ParameterName = "@partID";
            cmd.Parameters.Add(partIDParm);

            IDbDataParameter partTypeParm = cmd.CreateParameter();
            partTypeParm.ParameterName = "@partType";
            cmd.Parameters.Add(partTypeParm);

            Dictionary<string, Object> paramValues = new Dictionary<string, Object>();
            paramValues.Add("@partID", profile.ID);
            paramValues.Add("@partType", profile.ProfileType);

            CommonDatabaseUtilities.AssignParameters(cmd, connectionType, paramValues);

            return CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, true);
        }
    }
}
