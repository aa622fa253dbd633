CREATE TABLE InspApplyGroup (
  Id bigint PRIMARY KEY,
  ApplyId bigint,
  FeeId bigint,
  InspPrice numeric,
  SupportFree smallint,
  FastFlag smallint,
  Status smallint,
  ExcuteLogId bigint,
  FeeLogId bigint,
  OpenerLogId bigint,
  NosignLogId bigint,
  FeeName varchar,
  ExcuteTime timestamp,
  Remarks varchar,
  BrightMorning timestamp,
  ScienceFlag smallint
);
