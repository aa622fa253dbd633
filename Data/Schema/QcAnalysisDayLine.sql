CREATE TABLE QcAnalysisDayLine (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ReagentId bigint,
  ItemId integer,
  LevelType smallint,
  Date timestamp,
  Result numeric,
  FlagMean smallint,
  PointId varchar,
  CheckName varchar,
  CheckId bigint
);
