CREATE TABLE ApprovalDetail (
  Id bigint PRIMARY KEY,
  UseStatus smallint,
  CurrentNum varchar,
  RegisterId bigint,
  BookId bigint,
  Amount numeric,
  UpdateTime timestamp
);
