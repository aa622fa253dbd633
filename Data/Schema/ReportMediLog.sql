CREATE TABLE ReportMediLog (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  GermId integer,
  MediId integer,
  CommentContent varchar,
  MediResult smallint,
  Grouping smallint,
  MediName varchar,
  MediEngName varchar,
  Bound varchar,
  TestResult varchar,
  FlagNatural smallint,
  Method smallint,
  MediCardId bigint,
  MediType smallint,
  Description varchar,
  Paper varchar
);
