CREATE TABLE CenterRegisterImge (
  Id bigint PRIMARY KEY,
  ImgeContent varchar,
  RegisterId bigint,
  BarcodeGroupId bigint
);
