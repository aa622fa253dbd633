CREATE TABLE ReportPathology (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  History varchar,
  Organization varchar,
  Diagnosis varchar,
  Analysis varchar,
  Sample varchar,
  Reference varchar,
  DiagnosisTime timestamp,
  DiagnoseUser varchar,
  DiagnoseUserImg varchar,
  AuditUser varchar,
  SynchStatus smallint
);
