CREATE TABLE InspReportGroup (
  Id bigint PRIMARY KEY,
  ApplyGroupId bigint,
  ReportBarcodeId bigint
);
