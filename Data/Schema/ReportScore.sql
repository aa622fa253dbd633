CREATE TABLE ReportScore (
  Id bigint PRIMARY KEY,
  GroupId bigint,
  ItemId bigint,
  Up numeric,
  Down numeric,
  Base numeric,
  ReportBarcodeId bigint,
  Score numeric,
  Comments varchar
);
