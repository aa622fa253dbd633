CREATE TABLE InfoPre (
  Id bigint PRIMARY KEY,
  Name varchar,
  Status smallint,
  Note varchar,
  DepId integer,
  HspId integer
);
