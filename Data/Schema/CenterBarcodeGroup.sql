CREATE TABLE CenterBarcodeGroup (
  Id bigint PRIMARY KEY,
  CenterBatchId bigint,
  Status smallint,
  ChargeMethod smallint,
  NeedApproval smallint,
  FlagPatient smallint
);
