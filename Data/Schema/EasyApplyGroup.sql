CREATE TABLE EasyApplyGroup (
  Id bigint PRIMARY KEY,
  EasyApplyId bigint,
  FeeId bigint,
  InspPrice numeric,
  SupportFree smallint,
  FastFlag smallint,
  FeeName varchar,
  BrightMorning timestamp,
  ScienceFlag smallint,
  SampleId integer,
  SampleFomartId integer,
  ExcuteDepId integer,
  ApplyGroupId bigint,
  Status smallint,
  DisPrice numeric
);
