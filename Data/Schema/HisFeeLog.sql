CREATE TABLE HisFeeLog (
  Id bigint PRIMARY KEY,
  ApplyGroupId bigint,
  ExternalId varchar,
  OperName varchar,
  CreateTime timestamp,
  Content varchar,
  OperId bigint,
  FeeType smallint,
  InvoiceNo varchar,
  DepId integer
);
