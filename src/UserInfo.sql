-- One table per device family (BW, TFT, IFACE), one row per finger template.
CREATE TABLE UserInfo_BW (
    EnrollNumber NVARCHAR(24) NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    FingerIndex INT NOT NULL,
    Template NVARCHAR(4000) NOT NULL,
    Privilege INT NOT NULL,
    Password NVARCHAR(50) NOT NULL,
    Enabled BIT NOT NULL,
    Flag INT NOT NULL,
    FingerVersion INT NOT NULL
);
CREATE TABLE UserInfo_TFT (
    EnrollNumber NVARCHAR(24) NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    FingerIndex INT NOT NULL,
    Template NVARCHAR(4000) NOT NULL,
    Privilege INT NOT NULL,
    Password NVARCHAR(50) NOT NULL,
    Enabled BIT NOT NULL,
    Flag INT NOT NULL,
    FingerVersion INT NOT NULL
);
CREATE TABLE UserInfo_IFACE (
    EnrollNumber NVARCHAR(24) NOT NULL,
    Name NVARCHAR(50) NOT NULL,
    FingerIndex INT NOT NULL,
    Template NVARCHAR(4000) NOT NULL,
    Privilege INT NOT NULL,
    Password NVARCHAR(50) NOT NULL,
    Enabled BIT NOT NULL,
    Flag INT NOT NULL,
    FingerVersion INT NOT NULL
);
