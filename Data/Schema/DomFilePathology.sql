CREATE TABLE DomFilePathology (
  Id bigint PRIMARY KEY,
  FileCode bigint,
  ReportBarcodeId bigint,
  Status smallint,
  CreateTime timestamp,
  Type smallint
);
