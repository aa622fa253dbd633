CREATE TABLE QcItemSample (
  Id bigint PRIMARY KEY,
  MachineId integer,
  LevelType smallint,
  TemplateNo integer,
  Note varchar,
  Status smallint,
  ReagentId bigint,
  TimeRange varchar
);
