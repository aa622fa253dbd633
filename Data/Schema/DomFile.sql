CREATE TABLE DomFile (
  Id bigint PRIMARY KEY,
  Note varchar,
  DepId integer,
  FolderId integer,
  Version varchar,
  Location varchar,
  Name varchar,
  FileCode bigint,
  PyName varchar,
  WbCode varchar
);
