CREATE TABLE InspBarcodeGroup (
  Id bigint PRIMARY KEY,
  BarcodeId bigint,
  ApplyGroupId bigint,
  Status smallint,
  OperateStatus smallint,
  OperateId bigint,
  DepId integer,
  OperateName varchar
);
