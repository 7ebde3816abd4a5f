-- The settings and lock database of the program (catalog Mata).
CREATE TABLE MataConfig (
    BackgroundPic nvarchar(500) NULL,
    BackupPath nvarchar(500) NULL
)
GO
CREATE TABLE [LOCK] (
    [Lock] nvarchar(100) NULL,
    [Info] nvarchar(100) NULL
)
GO
CREATE PROCEDURE BackupDatabase @BackupPath nvarchar(500)
AS
BACKUP DATABASE [Mata] TO DISK = @BackupPath
GO
