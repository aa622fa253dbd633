CREATE TABLE ReportTemplateLog (
  Id bigint PRIMARY KEY,
  BarcodeId bigint,
  MachineId integer,
  TemplateNumber integer,
  TemplateTime timestamp,
  TemplateUpdateTime timestamp,
  Status smallint,
  ProfId integer,
  Location varchar,
  Shelf varchar,
  PipeliningStatus smallint
);
