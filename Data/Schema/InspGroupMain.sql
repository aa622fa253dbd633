CREATE TABLE InspGroupMain (
  Id bigint PRIMARY KEY,
  ApplyGroupId bigint,
  EasyApplyGroupId bigint
);
