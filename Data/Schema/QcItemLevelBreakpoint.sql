CREATE TABLE QcItemLevelBreakpoint (
  Id bigint PRIMARY KEY,
  LevelId bigint,
  BeginTime timestamp,
  EndTime timestamp,
  TargetValue numeric,
  Sd numeric,
  Cv numeric
);
