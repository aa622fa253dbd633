CREATE TABLE InfoConfig (
  Id bigint PRIMARY KEY,
  HspId integer,
  Value smallint,
  Description varchar,
  Status smallint,
  Key varchar
);
