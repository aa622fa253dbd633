CREATE TABLE CenterBarcodeRules (
  Id integer PRIMARY KEY,
  HspId integer,
  Rule varchar,
  Number bigint,
  CenterHspId integer,
  PreFlag smallint,
  Status smallint,
  PatientType smallint,
  ReportHsp varchar,
  ApprovalDis smallint,
  AutoSendId bigint
);
