CREATE TABLE [ZZ_Monitor_WebSite] (
    [WebSiteID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Url] TEXT,
    [Type] TEXT,
    [IsVisit] INTEGER DEFAULT 1,
    [Status] INTEGER DEFAULT 0,
    [VisitCount] INTEGER DEFAULT 0,
    [NormalCount] INTEGER DEFAULT 0
);

CREATE TABLE [ZZ_Monitor_System] (
    [SystemID] INTEGER PRIMARY KEY,
    [CheckTime] INTEGER DEFAULT 5,
    [IsSendEmail] BIT DEFAULT 0,
    [IsInterface] BIT DEFAULT 0,
    [IsSendMobile] BIT DEFAULT 0,
    [IsMessageShow] BIT DEFAULT 0,
    [Email] TEXT DEFAULT '',
    [Interface] TEXT DEFAULT '',
    [Mobile] TEXT DEFAULT '',
    [Smtp] TEXT DEFAULT '',
    [Port] INTEGER DEFAULT 25,
    [UserName] TEXT DEFAULT '',
    [Password] TEXT DEFAULT '',
    [SmtpMail] TEXT DEFAULT '',
    [Ssl] BIT DEFAULT 0
);
INSERT INTO [ZZ_Monitor_System] ([SystemID]) VALUES (1);

CREATE TABLE [ZZ_Monitor_Log] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Url] TEXT,
    [Type] INTEGER,
    [Message] TEXT,
    [InsertedTime] TEXT
);

CREATE TABLE [ZZ_History] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Domain] TEXT
);
