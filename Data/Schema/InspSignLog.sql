CREATE TABLE InspSignLog (
  Id bigint PRIMARY KEY,
  OperName varchar,
  OperId bigint,
  CreateTime timestamp,
  Content varchar,
  SignType smallint,
  RefuseType bigint,
  DepId integer,
  BarcodeId bigint,
  SignBackFlag integer,
  InspType smallint,
  SendName varchar,
  SendId bigint
);
