using System;
using System.Data.OleDb;
using Bralerio.AppServices.DataAccess.IDAL.VMGold;
using System.Data;
using Bralerio.Shared;
using Bralerio.Shared.VMGold;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.DataAccess.AccessDAL.VMGold
{

    /// <summary>
    /// Implements ILookUpDAL by handing every lookup request to a new LookUpItem built over the
    /// shared DataLib, so each type of lookup is chosen and run in one place
    /// (LookUpItem.LookUpData).
    /// </summary>
    public class LookUp : ILookUpDAL
    {
        /// <summary>
        /// Set only by the constructor and passed on unchanged to every LookUpItem this instance
        /// creates, so all lookups run through the same DataLib.
        /// </summary>
        private DataLib dataLibrary = null;

        public LookUp(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// Returns null for every lookup type and parameter set without touching the database, so
        /// callers get no DataSet from this method.
        /// </summary>
        public DataSet LookUpPageData(LookUpType lookUpType, DBParameters parameters)
        {
            return null;
        }

        /// <summary>
        /// Passes null parameters to LookUpItem. That selects the parameterless branches for
        /// AreaSubArea and MemberGroupWise, and runs stored procedures as a bare EXEC with no
        /// arguments. GroupMember, TemplateDetails, DashBoard and GroupMemberName read parameter
        /// items directly, so calling this overload for them throws NullReferenceException.
        /// </summary>
        public DataTable LookUpData(LookUpType lookUpType)
        {
            LookUpItem lookUpItem = null;
            try
            {
                lookUpItem = new LookUpItem(dataLibrary);
                return lookUpItem.LookUpData(lookUpType,null);
            }
            catch (OleDbException)
            {
                throw;
            }
            finally
            {
                // Clearing the local only drops this method's reference; the LookUpItem holds
                // nothing but the shared DataLib, so there is nothing to release.
                lookUpItem = null;
            }
        }

        /// <summary>
        /// Forwards the caller's parameters unchanged. For stored-procedure lookups they become the
        /// EXEC argument list, and for the text-query lookups that read them they must contain the
        /// item names or positions each case expects.
        /// </summary>
        public DataTable LookUpData(LookUpType lookUpType, DBParameters parameters)
        {
            LookUpItem lookUpItem = null;
            try
            {
                lookUpItem = new LookUpItem(dataLibrary);
                
                return lookUpItem.LookUpData(lookUpType, parameters);
            }
            catch (OleDbException)
            {
                throw;
            }
            finally
            {
                lookUpItem = null;
            }
        }
    }
    /// <summary>
    /// Maps a LookUpType either to a SQL text query built here or to a stored procedure name, then
    /// runs it through DataLib and returns the resulting DataTable.
    /// </summary>
    internal class LookUpItem
    {
        private DataLib dataLibrary = null;

        internal LookUpItem(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }


        /// <summary>
        /// Builds the command in two stages. The switch either appends SQL to queryString
        /// (commandType stays Text) or sets storedProcedureName and switches commandType to
        /// StoredProcedure. The dispatch after the switch then picks the runner. A type with no
        /// case, or a case whose inner conditions all fail, leaves queryString empty and sends an
        /// empty string to DataLib.GetDataTable.
        /// </summary>
        internal DataTable LookUpData(LookUpType lookUpType, DBParameters parameters)
        {
            DataTable dataTable = null;
            string storedProcedureName = "";
            System.Text.StringBuilder queryString = new System.Text.StringBuilder();
            try
            {
                // Text is the default, so any case that only appends to queryString needs no
                // explicit command type.
                DBCommandType commandType = DBCommandType.Text;
                switch (lookUpType)
                {
                    // Most list lookups alias their key and text columns to LookUpID and
                    // LookupDescription (or LookUpDescription), so callers can bind every list by
                    // the same two column names.
                    case LookUpType.Department:
                        queryString.Append("SELECT DeptID as LookUpID, DeptName as LookupDescription");
                        queryString.Append(" FROM UCDeptMast ");
                        queryString.Append(" ORDER BY DeptName");
                        break;
                    case LookUpType.Tax:
                        queryString.Append("SELECT TaxID as LookUpID, [Tax Name] as LookupDescription ");
                        queryString.Append(" FROM vwTax ");
                        break;
                    case LookUpType.Designation:
                        queryString.Append("SELECT DesiID as LookUpID, DesiName as LookupDescription ");
                        queryString.Append(" FROM UCEmplDesiMast ");
                        break;
                    case LookUpType.State:
                        storedProcedureName = "spLookUpState";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.Country:
                        storedProcedureName = "spLookUpCountry";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.TelephoneCountryCode:
                        storedProcedureName = "spLookUpTelephoneCountryCode";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.TelephoneType:
                        storedProcedureName = "spLookUpTelephoneType";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    // With null parameters the whole area list comes from the stored procedure.
                    // Otherwise the "location" item is converted to Int32 and filters a single
                    // sub-area. For example, a location of "42" yields WHERE B.SubAreaID=42, while
                    // a non-numeric value throws FormatException before any SQL runs.
                    case LookUpType.AreaSubArea:
                        if (parameters == null)
                        {
                            storedProcedureName = "spLookupAreaSubArea";
                            commandType = DBCommandType.StoredProcedure;
                        }
                        else
                        {
                            // Converting to Int32 means only a formatted integer is concatenated
                            // into the WHERE clause.
                            Int32 subAreaID = Convert.ToInt32(parameters.Item("location").Value.ToString());

                            queryString.Append(" SELECT B.SubAreaID, A.AreaName , B.SubAreaName,B.city,B.StatID,B.StatDesc,B.CounID,B.Pincode ");
                            queryString.Append(" FROM UCAreaMast A ");
                            queryString.Append(" INNER JOIN UCSubAreaMast B ON A.AreaID = B.AreaID  ");
                            queryString.Append(" WHERE B.SubAreaID=" + subAreaID);
                            queryString.Append(" ORDER BY A.AreaName, B.SubAreaName ");
                        }
                        break;
                    case LookUpType.GroupHead:
                        storedProcedureName = "spLookupGroupHead";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    // Like every stored-procedure case, whatever parameters the caller supplied
                    // are passed on positionally by GetLookUpSPBased.
                    case LookUpType.MemberBankDetail:
                        storedProcedureName = "spMembersBankDetailGet";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.MemberCategory:
                        storedProcedureName = "spLookUpCategory";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.MemberSalutation:
                        storedProcedureName = "spLookUpSalutation";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.MemberReligion:
                        storedProcedureName = "spLookUpReligion";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.MemberAgeProof:
                        queryString.Append("SELECT BounColuText as LookUpID, ListFielText as LookupDescription ");
                        queryString.Append("FROM vwAgeProof ");
                        break;
                    case LookUpType.MemberEducation:
                        queryString.Append("SELECT 	EducationID as LookUpID, Description as LookUpDescription FROM ");
                        queryString.Append("vwEducation");
                        break;
                    case LookUpType.MemberOccupation:
                        queryString.Append("SELECT 	OccuTypeID as LookUpID, Description as LookUpDescription FROM ");
                        queryString.Append(" vwOccupationType");
                        break;
                    case LookUpType.MemberOccupationCategory:
                        queryString.Append("SELECT 	OccuID as LookUpID, Occupation as LookUpDescription FROM ");
                        queryString.Append("vwOccupation");
                        break;
                    case LookUpType.MemberIncomeRange:
                        queryString.Append("SELECT BounColuText as LookUpID, ListFielText as LookupDescription ");
                        queryString.Append("FROM vwIncomeRange ");
                        break;
                    case LookUpType.GroupCode:
                        storedProcedureName = "spLookUpGroupCode";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.MemberNomineeRelation:
                        storedProcedureName = "spLookUpRelationWithNominee";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.Period:
                        queryString.Append("SELECT  LockInPeriCode AS LookUpID, Description AS LookUpDescription");
                        queryString.Append(" FROM vwPeriod ");
                        break;
                    // All three items (IsHeadMemb, GroupID, GroupCode) must exist and have
                    // non-null values even though each branch uses only some of them. IsHeadMemb 0
                    // filters by code when GroupID is below 1 and by ID otherwise. IsHeadMemb 1
                    // with a positive GroupID adds the extra member columns, ordered by MembInde.
                    // Any other combination leaves the query empty.
                    case LookUpType.GroupMember:
                        Int32 isHeadMemb = Convert.ToInt32(parameters.Item("IsHeadMemb").Value.ToString());
                        Int32 groupID = Convert.ToInt32(parameters.Item("GroupID").Value.ToString());
                        String groupCode = parameters.Item("GroupCode").Value.ToString();
                        if (isHeadMemb == 0)
                        {
                            if (groupID < 1)
                            {
                                queryString.Append("SELECT MembID as LookUpID, ShorName as LookUpDescription ");
                                // ToSqlLiteral quotes the code, so a GroupCode of "G01" gives
                                // GrouCode = RTrim('G01'), and a code containing a quote has it
                                // doubled.
                                queryString.Append("FROM vwGroupMembers WHERE GrouCode = RTrim(" + ToSqlLiteral(groupCode) + ") ORDER BY ShorName");
                            }
                            else
                            {
                                queryString.Append("SELECT MembID as LookUpID, ShorName as LookUpDescription ");
                                queryString.Append("FROM vwGroupMembers WHERE GrouID =" + groupID + " ORDER BY ShorName");
                            }
                            
                        }
                        else if (isHeadMemb == 1)
                        {
                            if (groupID > 0)
                            {
                                queryString.Append("SELECT MembID as LookUpID, ShorName as LookUpDescription, FullName, HeadMembID, MembInde, GrouID ");
                                queryString.Append("FROM vwGroupMembers WHERE GrouID =" + groupID + " ORDER BY MembInde");
                            }
                        }
                        break;
                    case LookUpType.MembersWithAddress:
                        // The trailing space in the name only adds a second space before the
                        // argument list in the EXEC string.
                        storedProcedureName = "spMembersOfGroupWithAddress ";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.CentralBank:
                        // CAST(0 AS bit) gives a Select column that OleDb returns as a Boolean
                        // false in every row. The GroupType, MemberGroupWise and
                        // PortalMenuAndContentTitle cases use a plain integer 0 instead.
                        queryString.Append("SELECT CAST(0 AS bit) AS [Select], BranID AS [LookUpID] , BranName  AS [LookUpDescription]");
                        queryString.Append(" FROM vwOrganizationBranch ");
                        break;
                    case LookUpType.GroupList:
                        queryString.Append("Select  GrouID AS [LookUpID] ,GrouCode AS [Group Code], GrouName  AS [LookUpDescription]");
                        queryString.Append("From UCGrouMast");
                        break;
                    case LookUpType.GroupType:
                        queryString.Append("SELECT 0 AS [Select], GrouID, GrCode AS LookUpID, [Group Name] AS LookUpDescription, ");
                        queryString.Append("Type, Rating ,Category FROM vwCustomerGroup ORDER BY GrCode");
                        break;
                    case LookUpType.MemberGroupWise:
                        // With no parameters, or when the first parameter's value prints as
                        // "Nothing", the full member list is queried directly. Any other first
                        // value routes to the stored procedure, which receives all parameters as
                        // arguments.
                        if ((parameters == null) || (parameters.Item(0).Value.ToString() == "Nothing"))
                        {
                            queryString.Append("SELECT 0 AS [Select], MembID AS LookUpID, GrouCode AS [Group Code], GrouName AS [Group Name], ShorName AS LookUpDescription ");
                            queryString.Append(",AreaName AS Area, SubAreaName AS SubArea, Category, Rating,GrouID,BirtDate ");
                            queryString.Append("FROM vwGroupMembers ");
                            queryString.Append("ORDER BY GrouCode, MembInde");
                        }
                        else
                        {
                            storedProcedureName = "spLookUpGroupDetails";
                            commandType = DBCommandType.StoredProcedure;
                        }
                        break;
                    case LookUpType.Role:
                        storedProcedureName = "spLookUpRoles";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.Rating:
                        storedProcedureName = "spLookUpRating";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.OrganisationalBranches:
                        storedProcedureName = "spLookUpOrganisationalBranchesGet";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.Languages:
                        storedProcedureName = "spLookUpLanguages";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.lookUpvwBusinessCommunicationType:
                        storedProcedureName = "spLookUpvwBusinessCommunicationType";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.lookUpFestival:
                        storedProcedureName = "spLookUpFestival";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.lookUpFestivalReligionLanguageMapp:
                        storedProcedureName = "spLookUpFestivalReligionLanguageMapp";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.Frequency:
                        queryString.Append("SELECT 	LookUpID, Description as LookUpDescription FROM ");
                        queryString.Append(" vwSchedulerFrequency");
                        break;
                    case LookUpType.GroupMemberName:
                        // Convert.ToBoolean accepts a bool or the strings "True"/"False", and a
                        // null value converts to false. True lists groups with an extra LookUpCode
                        // column; false lists document folders.
                        Boolean isGroupBasedValue = Convert.ToBoolean(parameters.Item(0).Value);
                        if (isGroupBasedValue == true)
                        {
                            queryString.Append("SELECT GrouName AS LookUpDescription, GrouCode AS LookUpCode, GrouID AS LookUpID");
                            queryString.Append(" FROM UCGrouMast");
                            queryString.Append(" ORDER BY GrouName");
                        }
                        else
                        {
                            queryString.Append("SELECT FoldName AS LookUpDescription, FoldId AS LookUpID");
                            queryString.Append(" FROM UCDocuFoldMast");
                            queryString.Append(" ORDER BY FoldName");
                        }
                        break;
                    case LookUpType.ComparisonType:
                        queryString.Append("SELECT 	LookUpID, Description as LookupDescription FROM ");
                        queryString.Append("vwComparisonType ");
                        break;
                    case LookUpType.ComparisonWith:
                        queryString.Append("SELECT 	LookUpID, Description as LookupDescription FROM ");
                        queryString.Append("vwComparisonWith ");
                        break;
                    case LookUpType.OperatorType:
                        queryString.Append("SELECT 	LookUpID, Description as LookUpDescription FROM ");
                        queryString.Append("vwOperatorType ");
                        break;
                    case LookUpType.FieldType:
                        queryString.Append("SELECT 	LookUpID, Description as LookUpDescription FROM ");
                        queryString.Append("vwFieldType ");
                        break;
                    case LookUpType.SMSTemplateGroup:
                        queryString.Append("SELECT LookUpID, Description as LookUpDescription FROM ");
                        queryString.Append("vwSMSTemplateGroup ");
                        break;
                    case LookUpType.SMSMessageListSearchOn:
                        queryString.Append("SELECT LookUpID, Description as LookUpDescription FROM ");
                        queryString.Append("vwSMSMessageListSearchOn ");
                        break;
                    case LookUpType.SalesChannelGroup:
                        storedProcedureName = "spLookUpSalesChannelGroup ";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    // Returns the menu rows with a constant Select of 0 and a RowStatus of the
                    // string '0' in every row.
                    case LookUpType.PortalMenuAndContentTitle:
                        queryString.Append(" SELECT	0 AS [Select] ,PortMenuID, PortMenuDesc , ContTypeID ,FilePath ,");
                        queryString.Append(" ObjeName ,ContentTitle ,IsHome ,'0' As RowStatus FROM ");
                        queryString.Append(" UCPortMenu ");
                        queryString.Append(" ORDER BY PortMenuID");
                        break;
                    case LookUpType.PortalContentType:
                        queryString.Append(" SELECT ContTypeID AS LookUpID, ContType as LookUpDescription , Extensions FROM ");
                        queryString.Append(" SCContTypeMast Order by ContTypeID");
                        break;
                    // The inner join keeps only detail rows whose MembInde is 1, pairing each
                    // group code with the ShorName from those rows.
                    case LookUpType.HEADMemberGroupCodeCombo:
                        queryString.Append(" SELECT B.GrouCode AS LookUpID, A.ShorName AS LookUpDescription, A.GrouID ");
                        queryString.Append(" FROM UCGrouMast AS B INNER JOIN UCGrouDeta AS A ON B.GrouID = A.GrouID ");
                        queryString.Append(" WHERE A.MembInde=1  ");
                        queryString.Append(" ORDER BY B.GrouCode ");
                        break;
                    case LookUpType.Templates:
                        storedProcedureName = "spLookupTemplates";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                    case LookUpType.TemplateDetails:
                        // TempID must be present and convertible to Int32; a non-numeric value
                        // throws FormatException before the query is built.
                        Int32 tempID = Convert.ToInt32(parameters.Item("TempID").Value.ToString());
                        queryString.Append(" SELECT PortMenuID ,RowInde ");
                        queryString.Append(" FROM UCTempDeta ");
                        queryString.Append(" WHERE TempID =" + tempID);
                        queryString.Append(" ORDER BY RowInde ");
                        break;
                    // MemberData is a comma-separated ID list. An empty string becomes "0", and
                    // ToIdList rebuilds the list from parsed integers, so " 5, 9,,12" becomes
                    // "5,9,12" inside IN (...). DashID 1 selects the birthday source and 2 the
                    // anniversary source; the two column lists differ only in BirtDateGree versus
                    // MarrDate. Any other DashID leaves the query empty.
                    case LookUpType.DashBoard:
                        Int32 dashID = Convert.ToInt32(parameters.Item("DashID").Value.ToString());
                        String memberData = parameters.Item("MemberData").Value.ToString();
                        if (memberData == "")
                            memberData = "0";
                        memberData = ToIdList(memberData);
                        if (dashID == 1)
                        {
                            queryString.Append(" SELECT 0 AS [Select],A.GrouCode, A.MembID,A.BirtDateGree,A.Age,");
                            queryString.Append(" A.Salutation, A.MembShorName, A.MembDefaLandLine,A.Addr1, A.Addr2, ");
                            queryString.Append(" A.Addr3, A.Addr4, A.City, A.PinCode,A.PersMobi,A.PersEmai,");
                            queryString.Append(" A.HeadName, A.HeadDefaLandLine, A.HeadDefaMobi, A.Rating, A.Category");
                            queryString.Append(" FROM spLookUpDashBoardDetailBirthDay AS A");
                            queryString.Append(" Where A.MembID IN (" + memberData + ")");
                        }
                        else if (dashID == 2)
                        {
                            queryString.Append(" SELECT 0 AS [Select],A.GrouCode, A.MembID,A.MarrDate,A.Age,");
                            queryString.Append(" A.Salutation, A.MembShorName, A.MembDefaLandLine,A.Addr1, A.Addr2, ");
                            queryString.Append(" A.Addr3, A.Addr4, A.City, A.PinCode,A.PersMobi,A.PersEmai,");
                            queryString.Append(" A.HeadName, A.HeadDefaLandLine, A.HeadDefaMobi, A.Rating, A.Category");
                            queryString.Append(" FROM spLookUpDashBoardDetailAnniversary AS A");
                            queryString.Append(" Where A.MembID IN (" + memberData + ")");
                        }
                        break;

                    case LookUpType.BirthdayLetter:
                        queryString.Append(" SELECT Matter FROM BirthLetter");
                        break;

                    case LookUpType.AnniversaryLetter:
                        queryString.Append(" SELECT Matter FROM WedLetter ");
                        break;

                    case LookUpType.BankName:
                        storedProcedureName = "spLookupBankName ";
                        commandType = DBCommandType.StoredProcedure;
                        break;

                    case LookUpType.BankBranch:
                        storedProcedureName = "spLookupBankBranch ";
                        commandType = DBCommandType.StoredProcedure;
                        break;

                    case LookUpType.Versions:
                        storedProcedureName = "spLookUpVersions";
                        commandType = DBCommandType.StoredProcedure;
                        break;
                }

                // Exactly one runner executes: text queries go through GetLookUpQueryBased, and
                // stored procedures through GetLookUpSPBased with the caller's parameters.
                if (commandType == DBCommandType.Text)
                {
                    dataTable = GetLookUpQueryBased(queryString.ToString());
                }
                else if (commandType == DBCommandType.StoredProcedure)
                {
                    dataTable = GetLookUpSPBased(storedProcedureName, parameters);
                }
                return dataTable;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a single "EXEC name arg1,arg2,..." string and runs it as text. Arguments are
        /// positional in the collection's enumeration order and parameter names are not used, so
        /// the order must match the procedure's signature. Every parameter's Value must be
        /// non-null, because GetType is called on it.
        /// </summary>
        private DataTable GetLookUpSPBased(String storedProcedureName, DBParameters parameters)
        {
            DataTable dataTable = null;
            string paramString = "";
            try
            {
                if ((parameters != null) && (parameters.Count > 0))
                {
                    foreach (DBParameter currentParam in parameters)
                    {
                        // Only the exact runtime types DateTime and String are quoted; every other
                        // type is written bare through ToString.
                        Type dataType = currentParam.Value.GetType();
                        if (dataType == typeof(DateTime) || dataType == typeof(String))
                        {
                            // Strings and dates are wrapped in single quotes, with embedded quotes
                            // doubled. For example, O'Neil becomes 'O''Neil'. Values are trimmed
                            // first. Dates are written as ISO 8601, which the server reads the same
                            // way whatever the client's culture or the server's date format.
                            string text = (dataType == typeof(DateTime)) ? ((DateTime)currentParam.Value).ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) : currentParam.Value.ToString();
                            paramString += "'" + text.Trim().Replace("'", "''") + "'";
                        }
                        else
                        {
                            // Non-string, non-date values are written unquoted, so an int 5
                            // contributes the literal 5 to the argument list.
                            paramString += currentParam.Value.ToString().Trim();
                        }
                        // A comma follows every argument; the trailing one is removed after the
                        // loop.
                        paramString += ",";
                    }

                    // Drops the final comma. This runs only inside the non-empty branch, so a null
                    // or empty collection leaves paramString empty and the command is just "EXEC
                    // name ".
                    paramString = paramString.Substring(0, paramString.Length - 1);
                }

                // For example, values "ABC" and 5 produce EXEC spLookUpCategory 'ABC',5.
                dataTable = dataLibrary.GetDataTable("EXEC " + storedProcedureName + " " + paramString);

                return dataTable;
            }
            catch (OleDbException)
            {
                throw;
            }
            finally
            {
                paramString = "";
            }
        }

        /// <summary>
        /// Produces a single-quoted SQL string literal from the trimmed input. If the input is
        /// already wrapped in quotes, they are removed and its doubled quotes are undone first, so
        /// the value is not quoted twice. For example, "'O''Neil'" and "O'Neil" both become
        /// 'O''Neil', and "AB" becomes 'AB'. A lone "'" is shorter than 2 characters, so it is not
        /// unwrapped and becomes "''''".
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            string text = value.Trim();
            if (text.Length >= 2 && text.StartsWith("'") && text.EndsWith("'"))
            {
                text = text.Substring(1, text.Length - 2).Replace("''", "'");
            }
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Rebuilds a comma-separated list from Int32 values only. Empty entries from doubled or
        /// trailing commas are skipped, but a whitespace-only entry trims to "" and makes
        /// Convert.ToInt32 throw FormatException. A non-numeric or out-of-range entry throws
        /// FormatException or OverflowException.
        /// </summary>
        private static string ToIdList(string value)
        {
            System.Text.StringBuilder ids = new System.Text.StringBuilder();
            foreach (string item in value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Adds a separator before every ID except the first, so the output never has a
                // leading or trailing comma.
                if (ids.Length > 0)
                {
                    ids.Append(",");
                }
                ids.Append(Convert.ToInt32(item.Trim()));
            }
            // An input made only of commas yields no IDs, and "0" is returned so that IN (...) is
            // never empty.
            return ids.Length > 0 ? ids.ToString() : "0";
        }

        /// <summary>
        /// Runs the SQL text built by LookUpData unchanged. An empty string reaches DataLib when
        /// the lookup type matched no query.
        /// </summary>
        private DataTable GetLookUpQueryBased(String queryString)
        {
            DataTable dataTable = null;
            try
            {
                dataTable = dataLibrary.GetDataTable(queryString);
                return dataTable;
            }
            catch (OleDbException)
            {
                throw;
            }
        }
    }
}
