CREATE TABLE BasProfSum (
  Id bigint PRIMARY KEY,
  ProfId integer,
  SumId bigint,
  Status smallint
);
