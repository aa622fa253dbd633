CREATE TABLE ApprovalBook (
  Id bigint PRIMARY KEY,
  UseStatus smallint,
  Status smallint,
  CreateTime timestamp,
  CreateId bigint,
  CreateName varchar,
  Type smallint,
  GetTime timestamp,
  GetId bigint,
  GetName varchar,
  BeginNum varchar,
  EndNum varchar,
  CurrentNum varchar
);
