CREATE TABLE CenterGdis (
  Id bigint PRIMARY KEY,
  CenterHspId integer,
  HspId integer,
  Name varchar,
  Status smallint,
  Rate numeric
);
