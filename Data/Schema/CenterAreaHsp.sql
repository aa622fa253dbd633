CREATE TABLE CenterAreaHsp (
  Id bigint PRIMARY KEY,
  AreaId bigint,
  Status smallint,
  HspId integer
);
