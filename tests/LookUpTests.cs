/*
 * Tests LookUp through DataLib with each test building a new in-memory database from the shipped
 * LookUp.sql plus its own INSERT rows. Results are checked by joining a whole column into text, so
 * both which rows come back and their order are asserted. The last test uses a plain
 * SqliteConnection to check how DataLib treats a connection it finds closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Bralerio.AppServices.DataAccess.AccessDAL.VMGold;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold;
using Microsoft.Data.Sqlite;
using Stubs;
using Xunit;

namespace Bralerio.AppServices.DataAccess.AccessDAL.VMGold.Tests
{
    /// <summary>
    /// Runs LookUp through DataLib on the SQL Server stand-in loaded with LookUp.sql and each test's rows.
    /// </summary>
    public class LookUpTests
    {
        /// <summary>
        /// Each call makes a separate in-memory database, so no rows leak between tests; the GO
        /// line keeps the test rows out of LookUp.sql's last batch.
        /// </summary>
        private static LookUp CreateLookUp(String rows)
        {
            String script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "LookUp.sql"));
            return new LookUp(new DataLib(new SqlServerStandIn(script + "\nGO\n" + rows)));
        }

        /// <summary>
        /// Takes alternating names and values, e.g. ("GroupID", 1, "GroupCode", "") adds two
        /// parameters in that order; an odd count throws when index + 1 runs past the end.
        /// </summary>
        private static DBParameters Parameters(params Object[] namesAndValues)
        {
            DBParameters parameters = new DBParameters();
            for (Int32 index = 0; index < namesAndValues.Length; index += 2)
            {
                parameters.Add((String)namesAndValues[index], namesAndValues[index + 1]);
            }
            return parameters;
        }

        /// <summary>
        /// The values of one column, joined with commas.
        /// </summary>
        private static String Column(DataTable dataTable, String columnName)
        {
            // Values keep the DataTable's row order and use ToString, so an Int32 1 and a String
            // "1" compare the same.
            List<String> values = new List<String>();
            foreach (DataRow row in dataTable.Rows)
            {
                values.Add(row[columnName].ToString());
            }
            return String.Join(",", values);
        }

        /// <summary>
        /// Member 11 is inserted before member 10, so an ID-ordered result proves the query sorts
        /// rather than relying on insert order; D''Souza is SQL quoting for one apostrophe.
        /// </summary>
        private const String Members =
            "INSERT INTO vwGroupMembers (MembID, ShorName, FullName, HeadMembID, MembInde, GrouID, GrouCode, GrouName, Addr1) VALUES" +
            " (11, 'Zed', 'Zed Rao', 10, 2, 1, 'AB', 'Rao', 'Street 11'), (10, 'Anil', 'Anil Rao', 10, 1, 1, 'AB', 'Rao', 'Street 10')," +
            " (21, 'Mary', 'Mary D''Souza', 21, 1, 2, 'D''Souza', 'DSouza', 'Street 21');";

        [Fact]
        public void InlineLookUpReturnsRowsInTheQueryOrder()
        {
            DataTable dataTable = CreateLookUp("INSERT INTO UCDeptMast VALUES (1, 'Sales'), (2, 'Accounts');").LookUpData(LookUpType.Department);

            Assert.Equal("LookUpID", dataTable.Columns[0].ColumnName);
            // Accounts has ID 2 yet comes before Sales, so the rows follow the description, not
            // the ID.
            Assert.Equal("Accounts,Sales", Column(dataTable, "LookupDescription"));
            Assert.Equal("2,1", Column(dataTable, "LookUpID"));
        }

        [Fact]
        public void ProcedureLookUpWithoutParametersRunsTheProcedure()
        {
            DataTable dataTable = CreateLookUp("INSERT INTO UCStatMast VALUES (1, 'Kerala'), (2, 'Goa');").LookUpData(LookUpType.State);

            Assert.Equal("Goa,Kerala", Column(dataTable, "LookUpDescription"));
        }

        [Fact]
        public void ProcedureLookUpPassesTheCallersParametersByPosition()
        {
            LookUp lookUp = CreateLookUp(Members);

            DataTable withAddress = lookUp.LookUpData(LookUpType.MembersWithAddress, Parameters("GrouID", 1));
            // The code value holds an apostrophe, and only Mary's row, MembID 21, must match.
            DataTable groupWise = lookUp.LookUpData(LookUpType.MemberGroupWise, Parameters("GrouCode", "D'Souza"));

            Assert.Equal("Anil,Zed", Column(withAddress, "LookUpDescription"));
            Assert.Equal("Street 10,Street 11", Column(withAddress, "Addr1"));
            Assert.Equal("21", Column(groupWise, "LookUpID"));
        }

        [Fact]
        public void AreaSubAreaListsEverySubAreaOrTheGivenLocation()
        {
            LookUp lookUp = CreateLookUp("INSERT INTO UCAreaMast VALUES (1, 'North'), (2, 'East');" +
                " INSERT INTO UCSubAreaMast (SubAreaID, AreaID, SubAreaName) VALUES (5, 1, 'Hill'), (6, 2, 'Lake'), (7, 1, 'Bay');");

            // Without parameters every sub-area comes back: East's Lake first, then North's Bay
            // and Hill.
            Assert.Equal("Lake,Bay,Hill", Column(lookUp.LookUpData(LookUpType.AreaSubArea), "SubAreaName"));
            // Location "5" is SubAreaID 5, so only Hill is returned.
            Assert.Equal("Hill", Column(lookUp.LookUpData(LookUpType.AreaSubArea, Parameters("location", "5")), "SubAreaName"));
        }

        [Fact]
        public void GroupMemberFindsMembersByCodeByIDOrAsHeadList()
        {
            LookUp lookUp = CreateLookUp(Members);

            // GroupCode here has surrounding spaces and its own quotes with a doubled apostrophe,
            // and it must still find Mary.
            DataTable byCode = lookUp.LookUpData(LookUpType.GroupMember, Parameters("IsHeadMemb", 0, "GroupID", 0, "GroupCode", "  'D''Souza' "));
            DataTable byID = lookUp.LookUpData(LookUpType.GroupMember, Parameters("IsHeadMemb", 0, "GroupID", 1, "GroupCode", ""));
            // With IsHeadMemb 1, both members of group 1 come back, each carrying head member 10.
            DataTable heads = lookUp.LookUpData(LookUpType.GroupMember, Parameters("IsHeadMemb", 1, "GroupID", 1, "GroupCode", ""));

            Assert.Equal("Mary", Column(byCode, "LookUpDescription"));
            Assert.Equal("Anil,Zed", Column(byID, "LookUpDescription"));
            Assert.Equal("10,11", Column(heads, "LookUpID"));
            Assert.Equal("10,10", Column(heads, "HeadMembID"));
        }

        [Fact]
        public void MemberGroupWiseWithoutParametersOrWithNothingListsEveryMember()
        {
            LookUp lookUp = CreateLookUp(Members);

            Assert.Equal("10,11,21", Column(lookUp.LookUpData(LookUpType.MemberGroupWise), "LookUpID"));
            // A GrouCode of "Nothing" must give the same full list as no parameters at all.
            Assert.Equal("10,11,21", Column(lookUp.LookUpData(LookUpType.MemberGroupWise, Parameters("GrouCode", "Nothing")), "LookUpID"));
        }

        [Fact]
        public void GroupMemberNameListsGroupsOrDocumentFolders()
        {
            LookUp lookUp = CreateLookUp("INSERT INTO UCGrouMast VALUES (1, 'AB', 'Rao');" +
                " INSERT INTO UCDocuFoldMast VALUES (3, 'Letters');");

            // IsGroupBased is a Boolean; true reads UCGrouMast and false reads UCDocuFoldMast,
            // whose result has no LookUpCode column.
            DataTable groups = lookUp.LookUpData(LookUpType.GroupMemberName, Parameters("IsGroupBased", true));
            DataTable folders = lookUp.LookUpData(LookUpType.GroupMemberName, Parameters("IsGroupBased", false));

            Assert.Equal("AB", Column(groups, "LookUpCode"));
            Assert.Equal("Letters", Column(folders, "LookUpDescription"));
            Assert.False(folders.Columns.Contains("LookUpCode"));
        }

        [Fact]
        public void TemplateDetailsListsTheRowsOfOneTemplate()
        {
            // TempID is passed as text; rows of template 2 are excluded, and 40 comes before 30
            // because its third column is 1.
            DataTable dataTable = CreateLookUp("INSERT INTO UCTempDeta VALUES (1, 30, 2), (1, 40, 1), (2, 50, 1);")
                .LookUpData(LookUpType.TemplateDetails, Parameters("TempID", "1"));

            Assert.Equal("40,30", Column(dataTable, "PortMenuID"));
        }

        [Fact]
        public void DashBoardReadsBirthdaysOrAnniversariesOfTheListedMembers()
        {
            LookUp lookUp = CreateLookUp("INSERT INTO spLookUpDashBoardDetailBirthDay (GrouCode, MembID) VALUES ('A', 5), ('B', 6), ('C', 7), ('D', 12);" +
                " INSERT INTO spLookUpDashBoardDetailAnniversary (GrouCode, MembID) VALUES ('E', 5), ('F', 6);");

            // The member list has a leading space, a space after a comma and an empty item;
            // members 5, 12 and 7 match A, D and C, member 6 is left out, and the rows come back
            // as A,C,D.
            DataTable birthdays = lookUp.LookUpData(LookUpType.DashBoard, Parameters("DashID", 1, "MemberData", " 5, 12,,7"));
            DataTable anniversaries = lookUp.LookUpData(LookUpType.DashBoard, Parameters("DashID", 2, "MemberData", "6"));
            // An empty member list must give an empty table rather than an error.
            DataTable none = lookUp.LookUpData(LookUpType.DashBoard, Parameters("DashID", 1, "MemberData", ""));

            Assert.Equal("A,C,D", Column(birthdays, "GrouCode"));
            Assert.Equal("F", Column(anniversaries, "GrouCode"));
            Assert.Equal(0, none.Rows.Count);
        }

        [Fact]
        public void EveryLookUpWithoutParametersRunsOnTheShippedScript()
        {
            // No rows are inserted, so this only checks that each lookup's SQL runs and returns a
            // table.
            LookUp lookUp = CreateLookUp("");
            // These read their parameters by name; MembersWithAddress needs its GrouID.
            List<LookUpType> needParameters = new List<LookUpType> { LookUpType.GroupMember, LookUpType.TemplateDetails,
                LookUpType.DashBoard, LookUpType.GroupMemberName, LookUpType.MembersWithAddress };

            // Every value of LookUpType is tried, so a newly added value is covered unless it is
            // put in needParameters.
            foreach (LookUpType lookUpType in Enum.GetValues<LookUpType>())
            {
                if (!needParameters.Contains(lookUpType))
                {
                    Assert.NotNull(lookUp.LookUpData(lookUpType));
                }
            }
        }

        [Fact]
        public void BadOrMissingParametersThrowBeforeAnySqlRuns()
        {
            LookUp lookUp = CreateLookUp("");

            // A location that is not a plain number and a member list with a non-numeric item must
            // both raise FormatException.
            Assert.Throws<FormatException>(() => lookUp.LookUpData(LookUpType.AreaSubArea, Parameters("location", "5 OR 1=1")));
            Assert.Throws<FormatException>(() => lookUp.LookUpData(LookUpType.DashBoard, Parameters("DashID", 1, "MemberData", "5,x")));
            // GroupCode is left out; Item(name) then returns null, and the lookup must fail with
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => lookUp.LookUpData(LookUpType.GroupMember, Parameters("IsHeadMemb", 0, "GroupID", 1)));
        }

        [Fact]
        public void DataLibClosesOnlyTheConnectionItOpened()
        {
            // The connection is never opened here, so DataLib has to open it itself.
            SqliteConnection connection = new SqliteConnection("Data Source=:memory:");

            DataTable dataTable = new DataLib(connection).GetDataTable("SELECT 1 AS One");

            Assert.Equal("1", Column(dataTable, "One"));
            // Because DataLib opened it, DataLib must also have closed it again after the query.
            Assert.Equal(ConnectionState.Closed, connection.State);
        }
    }
}
