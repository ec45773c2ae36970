-- Stand-in schema of the Orion database: the columns of dbo.Engines that NPM's Business Layer proxy reads.
CREATE TABLE IF NOT EXISTS Engines (
    EngineID INTEGER PRIMARY KEY,
    ServerName TEXT NOT NULL,
    ServerType TEXT NOT NULL,
    BusinessLayerPort INTEGER
);
