CREATE TABLE InspCollectLog (
  Id bigint PRIMARY KEY,
  OperName varchar,
  OperId bigint,
  CreateTime timestamp,
  Content varchar,
  CollectType smallint,
  DepId integer,
  BarcodeId bigint
);
