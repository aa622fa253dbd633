CREATE TABLE ReportItemRetest (
  Id bigint PRIMARY KEY,
  TemplateId bigint,
  Status smallint,
  RetestLogId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint
);
