CREATE TABLE ReportRetestRelation (
  Id bigint PRIMARY KEY,
  TemplateNumber integer,
  TemplateId bigint,
  Status smallint,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  CreateTime timestamp,
  RetestNumber integer,
  RetestId bigint
);
