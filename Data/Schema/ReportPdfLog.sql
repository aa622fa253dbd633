CREATE TABLE ReportPdfLog (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  LocalFile varchar,
  ExternalFile varchar
);
