CREATE TABLE ReportScoreSum (
  Id bigint PRIMARY KEY,
  Score numeric,
  Comments varchar,
  ReportBarcodeId bigint,
  CalculateScore numeric,
  CalculateInfo varchar,
  AdditionalInfo varchar,
  AdditionalScore numeric
);
