CREATE TABLE InfSoft (
  Id integer PRIMARY KEY,
  Name varchar,
  Status smallint,
  Key varchar,
  Description varchar
);
