CREATE TABLE CenterBatch (
  Id bigint PRIMARY KEY,
  ApplyHspId integer,
  ApplyHspName varchar,
  Status smallint,
  ColdNumber varchar,
  CreateTime timestamp,
  UpdateTime timestamp,
  CreateId bigint,
  CreateName varchar,
  CenterHspId integer,
  BatchId bigint
);
