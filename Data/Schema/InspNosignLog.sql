CREATE TABLE InspNosignLog (
  Id bigint PRIMARY KEY,
  ApplyGroupId bigint,
  OperName varchar,
  OperId bigint,
  CreateTime timestamp,
  Content varchar,
  SignType smallint,
  RefuseType bigint,
  DepId integer
);
