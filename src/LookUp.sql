-- The tables and procedures that LookUp reads, in their plainest working form: no keys, no data rows.
CREATE TABLE UCDeptMast (DeptID int, DeptName varchar(100));
CREATE TABLE vwTax (TaxID int, [Tax Name] varchar(100));
CREATE TABLE UCEmplDesiMast (DesiID int, DesiName varchar(100));
CREATE TABLE UCAreaMast (AreaID int, AreaName varchar(100));
CREATE TABLE UCSubAreaMast (SubAreaID int, AreaID int, SubAreaName varchar(100), city varchar(100), StatID int, StatDesc varchar(100), CounID int, Pincode varchar(20));
CREATE TABLE vwAgeProof (BounColuText varchar(100), ListFielText varchar(100));
CREATE TABLE vwEducation (EducationID int, Description varchar(100));
CREATE TABLE vwOccupationType (OccuTypeID int, Description varchar(100));
CREATE TABLE vwOccupation (OccuID int, Occupation varchar(100));
CREATE TABLE vwIncomeRange (BounColuText varchar(100), ListFielText varchar(100));
CREATE TABLE vwPeriod (LockInPeriCode varchar(20), Description varchar(100));
CREATE TABLE vwGroupMembers (MembID int, ShorName varchar(100), FullName varchar(200), HeadMembID int, MembInde int, GrouID int, GrouCode varchar(20), GrouName varchar(100), AreaName varchar(100), SubAreaName varchar(100), Category varchar(100), Rating varchar(100), BirtDate datetime, Addr1 varchar(100), Addr2 varchar(100), Addr3 varchar(100), Addr4 varchar(100), City varchar(100), PinCode varchar(20));
CREATE TABLE vwOrganizationBranch (BranID int, BranName varchar(100));
CREATE TABLE UCGrouMast (GrouID int, GrouCode varchar(20), GrouName varchar(100));
CREATE TABLE vwCustomerGroup (GrouID int, GrCode varchar(20), [Group Name] varchar(100), Type varchar(100), Rating varchar(100), Category varchar(100));
CREATE TABLE vwSchedulerFrequency (LookUpID int, Description varchar(100));
CREATE TABLE UCDocuFoldMast (FoldId int, FoldName varchar(100));
CREATE TABLE vwComparisonType (LookUpID int, Description varchar(100));
CREATE TABLE vwComparisonWith (LookUpID int, Description varchar(100));
CREATE TABLE vwOperatorType (LookUpID int, Description varchar(100));
CREATE TABLE vwFieldType (LookUpID int, Description varchar(100));
CREATE TABLE vwSMSTemplateGroup (LookUpID int, Description varchar(100));
CREATE TABLE vwSMSMessageListSearchOn (LookUpID int, Description varchar(100));
CREATE TABLE UCPortMenu (PortMenuID int, PortMenuDesc varchar(100), ContTypeID int, FilePath varchar(200), ObjeName varchar(100), ContentTitle varchar(200), IsHome int);
CREATE TABLE SCContTypeMast (ContTypeID int, ContType varchar(100), Extensions varchar(100));
CREATE TABLE UCGrouDeta (GrouID int, MembID int, ShorName varchar(100), MembInde int);
CREATE TABLE UCTempDeta (TempID int, PortMenuID int, RowInde int);
CREATE TABLE spLookUpDashBoardDetailBirthDay (GrouCode varchar(20), MembID int, BirtDateGree datetime, Age int, Salutation varchar(20), MembShorName varchar(100), MembDefaLandLine varchar(20), Addr1 varchar(100), Addr2 varchar(100), Addr3 varchar(100), Addr4 varchar(100), City varchar(100), PinCode varchar(20), PersMobi varchar(20), PersEmai varchar(100), HeadName varchar(100), HeadDefaLandLine varchar(20), HeadDefaMobi varchar(20), Rating varchar(100), Category varchar(100));
CREATE TABLE spLookUpDashBoardDetailAnniversary (GrouCode varchar(20), MembID int, MarrDate datetime, Age int, Salutation varchar(20), MembShorName varchar(100), MembDefaLandLine varchar(20), Addr1 varchar(100), Addr2 varchar(100), Addr3 varchar(100), Addr4 varchar(100), City varchar(100), PinCode varchar(20), PersMobi varchar(20), PersEmai varchar(100), HeadName varchar(100), HeadDefaLandLine varchar(20), HeadDefaMobi varchar(20), Rating varchar(100), Category varchar(100));
CREATE TABLE BirthLetter (Matter varchar(4000));
CREATE TABLE WedLetter (Matter varchar(4000));
CREATE TABLE UCStatMast (StatID int, StatName varchar(100));
CREATE TABLE UCCounMast (CounID int, CounName varchar(100));
CREATE TABLE UCTeleCounCodeMast (TeleCounCodeID int, TeleCounCodeName varchar(100));
CREATE TABLE UCTeleTypeMast (TeleTypeID int, TeleTypeName varchar(100));
CREATE TABLE UCMembBankMast (MembBankID int, MembBankName varchar(100));
CREATE TABLE UCCateMast (CateID int, CateName varchar(100));
CREATE TABLE UCSaluMast (SaluID int, SaluName varchar(100));
CREATE TABLE UCReliMast (ReliID int, ReliName varchar(100));
CREATE TABLE UCRelaMast (RelaID int, RelaName varchar(100));
CREATE TABLE UCRoleMast (RoleID int, RoleName varchar(100));
CREATE TABLE UCRatiMast (RatiID int, RatiName varchar(100));
CREATE TABLE UCLangMast (LangID int, LangName varchar(100));
CREATE TABLE UCBusiCommTypeMast (BusiCommTypeID int, BusiCommTypeName varchar(100));
CREATE TABLE UCFestMast (FestID int, FestName varchar(100));
CREATE TABLE UCFestReliLangMast (FestReliLangID int, FestReliLangName varchar(100));
CREATE TABLE UCSaleChanGrouMast (SaleChanGrouID int, SaleChanGrouName varchar(100));
CREATE TABLE UCTempMast (TempID int, TempName varchar(100));
CREATE TABLE UCBankMast (BankID int, BankName varchar(100));
CREATE TABLE UCBankBranMast (BankBranID int, BankBranName varchar(100));
CREATE TABLE UCVersMast (VersID int, VersName varchar(100));
GO
CREATE PROCEDURE spLookUpState AS SELECT StatID AS LookUpID, StatName AS LookUpDescription FROM UCStatMast ORDER BY StatName
GO
CREATE PROCEDURE spLookUpCountry AS SELECT CounID AS LookUpID, CounName AS LookUpDescription FROM UCCounMast ORDER BY CounName
GO
CREATE PROCEDURE spLookUpTelephoneCountryCode AS SELECT TeleCounCodeID AS LookUpID, TeleCounCodeName AS LookUpDescription FROM UCTeleCounCodeMast ORDER BY TeleCounCodeName
GO
CREATE PROCEDURE spLookUpTelephoneType AS SELECT TeleTypeID AS LookUpID, TeleTypeName AS LookUpDescription FROM UCTeleTypeMast ORDER BY TeleTypeName
GO
CREATE PROCEDURE spMembersBankDetailGet AS SELECT MembBankID AS LookUpID, MembBankName AS LookUpDescription FROM UCMembBankMast ORDER BY MembBankName
GO
CREATE PROCEDURE spLookUpCategory AS SELECT CateID AS LookUpID, CateName AS LookUpDescription FROM UCCateMast ORDER BY CateName
GO
CREATE PROCEDURE spLookUpSalutation AS SELECT SaluID AS LookUpID, SaluName AS LookUpDescription FROM UCSaluMast ORDER BY SaluName
GO
CREATE PROCEDURE spLookUpReligion AS SELECT ReliID AS LookUpID, ReliName AS LookUpDescription FROM UCReliMast ORDER BY ReliName
GO
CREATE PROCEDURE spLookUpRelationWithNominee AS SELECT RelaID AS LookUpID, RelaName AS LookUpDescription FROM UCRelaMast ORDER BY RelaName
GO
CREATE PROCEDURE spLookUpRoles AS SELECT RoleID AS LookUpID, RoleName AS LookUpDescription FROM UCRoleMast ORDER BY RoleName
GO
CREATE PROCEDURE spLookUpRating AS SELECT RatiID AS LookUpID, RatiName AS LookUpDescription FROM UCRatiMast ORDER BY RatiName
GO
CREATE PROCEDURE spLookUpLanguages AS SELECT LangID AS LookUpID, LangName AS LookUpDescription FROM UCLangMast ORDER BY LangName
GO
CREATE PROCEDURE spLookUpvwBusinessCommunicationType AS SELECT BusiCommTypeID AS LookUpID, BusiCommTypeName AS LookUpDescription FROM UCBusiCommTypeMast ORDER BY BusiCommTypeName
GO
CREATE PROCEDURE spLookUpFestival AS SELECT FestID AS LookUpID, FestName AS LookUpDescription FROM UCFestMast ORDER BY FestName
GO
CREATE PROCEDURE spLookUpFestivalReligionLanguageMapp AS SELECT FestReliLangID AS LookUpID, FestReliLangName AS LookUpDescription FROM UCFestReliLangMast ORDER BY FestReliLangName
GO
CREATE PROCEDURE spLookUpSalesChannelGroup AS SELECT SaleChanGrouID AS LookUpID, SaleChanGrouName AS LookUpDescription FROM UCSaleChanGrouMast ORDER BY SaleChanGrouName
GO
CREATE PROCEDURE spLookupTemplates AS SELECT TempID AS LookUpID, TempName AS LookUpDescription FROM UCTempMast ORDER BY TempName
GO
CREATE PROCEDURE spLookupBankName AS SELECT BankID AS LookUpID, BankName AS LookUpDescription FROM UCBankMast ORDER BY BankName
GO
CREATE PROCEDURE spLookupBankBranch AS SELECT BankBranID AS LookUpID, BankBranName AS LookUpDescription FROM UCBankBranMast ORDER BY BankBranName
GO
CREATE PROCEDURE spLookUpVersions AS SELECT VersID AS LookUpID, VersName AS LookUpDescription FROM UCVersMast ORDER BY VersName
GO
CREATE PROCEDURE spLookupAreaSubArea AS
SELECT B.SubAreaID, A.AreaName, B.SubAreaName, B.city, B.StatID, B.StatDesc, B.CounID, B.Pincode
FROM UCAreaMast A INNER JOIN UCSubAreaMast B ON A.AreaID = B.AreaID
ORDER BY A.AreaName, B.SubAreaName
GO
CREATE PROCEDURE spLookupGroupHead AS
SELECT MembID AS LookUpID, ShorName AS LookUpDescription FROM vwGroupMembers WHERE MembID = HeadMembID ORDER BY ShorName
GO
CREATE PROCEDURE spLookUpGroupCode AS
SELECT GrouID AS LookUpID, GrouCode AS LookUpDescription FROM UCGrouMast ORDER BY GrouCode
GO
CREATE PROCEDURE spLookUpOrganisationalBranchesGet AS
SELECT BranID AS LookUpID, BranName AS LookUpDescription FROM vwOrganizationBranch ORDER BY BranName
GO
CREATE PROCEDURE spLookUpGroupDetails @GrouCode varchar(20) AS
SELECT 0 AS [Select], MembID AS LookUpID, GrouCode AS [Group Code], GrouName AS [Group Name], ShorName AS LookUpDescription,
AreaName AS Area, SubAreaName AS SubArea, Category, Rating, GrouID, BirtDate
FROM vwGroupMembers WHERE GrouCode = @GrouCode ORDER BY GrouCode, MembInde
GO
CREATE PROCEDURE spMembersOfGroupWithAddress @GrouID int AS
SELECT MembID AS LookUpID, ShorName AS LookUpDescription, Addr1, Addr2, Addr3, Addr4, City, PinCode
FROM vwGroupMembers WHERE GrouID = @GrouID ORDER BY ShorName
GO
