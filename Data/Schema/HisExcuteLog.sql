CREATE TABLE HisExcuteLog (
  Id bigint PRIMARY KEY,
  ApplyGroupId bigint,
  ExternalId varchar,
  OperId bigint,
  OperName varchar,
  CreateTime timestamp,
  Content varchar,
  ExcuteType smallint,
  DepId integer
);
