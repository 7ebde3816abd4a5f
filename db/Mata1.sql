-- The school database (catalog Mata1): bases, classes, students, teachers, lessons and grades.
-- Dates are nvarchar 'yyyy/MM/dd' in the Persian calendar.
CREATE TABLE Base (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Base nvarchar(100) NOT NULL
)
GO
CREATE TABLE Class (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Class nvarchar(100) NOT NULL,
    Base int NOT NULL REFERENCES Base(ID)
)
GO
CREATE TABLE Student (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    Family nvarchar(100) NOT NULL,
    FatherName nvarchar(100) NULL,
    MelliCode nvarchar(10) NULL,
    StudentID nvarchar(20) NULL,
    Class int NOT NULL REFERENCES Class(ID),
    photo image NULL
)
GO
CREATE TABLE teachers (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    Family nvarchar(100) NOT NULL,
    Gender nvarchar(10) NULL
)
GO
CREATE TABLE darsMain (
    ID int IDENTITY(1,1) PRIMARY KEY,
    darsName nvarchar(100) NOT NULL,
    dabirID_FK int NOT NULL REFERENCES teachers(ID)
)
GO
CREATE TABLE darsSub (
    ID int IDENTITY(1,1) PRIMARY KEY,
    mainDarsID_FK int NOT NULL REFERENCES darsMain(ID),
    darsVahed int NULL
)
GO
CREATE TABLE darsSabtDate (
    ID int IDENTITY(1,1) PRIMARY KEY,
    [date] nvarchar(10) NOT NULL,
    classID_FK int NOT NULL REFERENCES Class(ID),
    darsID_FK int NOT NULL REFERENCES darsMain(ID),
    nomrehBaseID_FK int NULL
)
GO
CREATE TABLE Nomreh_DarsClass (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Nomreh decimal(4,2) NULL,
    studentID_FK int NOT NULL REFERENCES Student(ID),
    subDarsID_FK int NULL REFERENCES darsSub(ID),
    darsSabtDateID_FK int NOT NULL REFERENCES darsSabtDate(ID)
)
GO
-- The students of one class, as Family + ' ' + Name: the name that Usp_Comparative takes as @Name.
CREATE PROCEDURE Usp_Name_Class @Base nvarchar(100), @Class nvarchar(100)
AS
SELECT S.Family + ' ' + S.Name 'sfn'
FROM Student S
INNER JOIN Class C ON C.ID = S.Class
INNER JOIN Base B ON B.ID = C.Base
WHERE B.Base = @Base AND C.Class = @Class
ORDER BY 1
GO
-- A grade rounded down to a whole point.
CREATE FUNCTION Udf_Karname_Sumdown (@Nomreh decimal(4,2))
RETURNS decimal(4,2)
AS
BEGIN
    RETURN FLOOR(@Nomreh)
END
GO
