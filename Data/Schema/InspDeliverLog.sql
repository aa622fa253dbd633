CREATE TABLE InspDeliverLog (
  Id bigint PRIMARY KEY,
  OperName varchar,
  OperId bigint,
  CreateTime timestamp,
  Content varchar,
  DeliverType smallint,
  DepId integer,
  BarcodeId bigint
);
