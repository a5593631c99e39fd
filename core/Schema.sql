CREATE TABLE IF NOT EXISTS Users (
	UserID INTEGER PRIMARY KEY,
	UserLogin TEXT NOT NULL,
	PasswordHash TEXT NOT NULL,
	UserName TEXT,
	UserMail TEXT,
	UserRoleId INTEGER,
	UserGroupProfileId INTEGER,
	NeedToSendEncashmentCheckToEmail INTEGER
);

CREATE TABLE IF NOT EXISTS UserGroupProfiles (
	UserGroupProfileId INTEGER PRIMARY KEY,
	IsOnlySurvey INTEGER NOT NULL
);

CREATE TABLE IF NOT EXISTS KioskProperties (
	PropertyKey TEXT PRIMARY KEY,
	PropertyValue TEXT
);

CREATE TABLE IF NOT EXISTS KioskConfig (
	ParameterName TEXT PRIMARY KEY,
	ParameterValue TEXT
);

CREATE TABLE IF NOT EXISTS EventLog (
	EventID INTEGER PRIMARY KEY,
	EventTime TEXT NOT NULL,
	EventSource TEXT NOT NULL,
	EventCode TEXT NOT NULL,
	Message TEXT
);
